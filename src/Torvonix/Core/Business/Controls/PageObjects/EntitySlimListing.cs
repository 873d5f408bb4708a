using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects
{
    /// <summary>
    /// Represents the core entity slim listing component
    /// </summary>
    public class EntitySlimListing<T> : BasePageObject where T : Entity
    {
        /// <summary>
        /// Gets the selector for this page object
        /// </summary>
        public static string Selector => "div.entity-slim-container";

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="context">The context of this page object</param>
        public EntitySlimListing(PageContext context) : base(context)
        {
        }

        /// <summary>
        /// Entitu slim listing title navigation component.
        /// </summary>
        public Navigation<T> TitleNavigation => CreatePageObject<Navigation<T>>("div.entity-slim-container div.entity-slim-title");

        /// <summary>
        /// Returns if entity is a relation.
        /// </summary>
        public string IsRelation
        {
            // Returns the relation text, or null when the entity has no relation element.
            get
            {
                string relationSelector = "div.entity-slim-container div.entity-slim-relation";

                // Existence is checked first because FindElement throws when nothing matches.
                if (ElementExistsInDom(By.CssSelector(relationSelector), null))
                    return RootElement.FindElement(By.CssSelector(relationSelector)).Text;

                return null;
            }
        }

    }
}
