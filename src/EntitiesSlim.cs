using System.Collections.Generic;
using System.Linq;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Entity slims component
    /// </summary>
    public class EntitiesSlim : BasePageObject
    {
        /// <summary>
        /// selector
        /// </summary>
        public static new string Selector { get { return "torvonix-core-business-controls-entitiesSlim"; } }

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="context">The page context</param>
        public EntitiesSlim(PageContext context) : base(context)
        {

        }
        /// <summary>
        /// Returns a list of all the EntitySlims within this EntitiesSlim component
        /// </summary>
        public List<EntitySlim<Entity>> GetAllEntitySlims()
        {
            // Each slim is created from elements under this component's root, so slims from other
            // EntitiesSlim instances on the page are not included.
            return CreatePageObjects<EntitySlim<Entity>>(this.RootElement).ToList();
        }

        /// <summary>
        /// Returns the number of EntitySlims that there are
        /// </summary>
        public int EntitySlimsCount()
        {
            // This counts the raw containers directly instead of building page objects, so it
            // stays cheap even when there are many slims.
            return this.RootElement.FindElements(By.CssSelector("div.entity-slim-container")).Count;
        }
        

    }
}
