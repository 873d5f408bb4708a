/*
 * Page object for one entity slim card inside an entities slim component. Its selector nests the
 * card container under the EntitiesSlim selector. It exposes the title as a navigation element,
 * the optional system state text and the description text.
 */
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Generic entity slim
    /// </summary>
    /// <typeparam name="T">The entity type</typeparam>
    public class EntitySlim<T> : BasePageObject where T : Entity
    {
        /// <summary>
        /// component selector
        /// </summary>
        public static new string Selector { get { return $"{EntitiesSlim.Selector} div.entity-slim-container"; } }

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="context">The page context</param>
        public EntitySlim(PageContext context) : base(context)
        {
        }

        /// <summary>
        /// The navigation of the title
        /// </summary>
        public Navigation<T> TitleNavigation { get { return CreatePageObject<Navigation<T>>("div.entity-slim-container div.entity-slim-title"); } }

        /// <summary>
        /// Gets the system state text shown on the card, or an empty string when the card shows
        /// none.
        /// </summary>
        public string TitleSystemState {
            get
            {
                string systemStateSelector = "div.entity-slim-container div.entity-slim-system-state";
                // The existence check comes first because Selenium's FindElement throws when no
                // element matches.
                if (ElementExistsInDom(By.CssSelector(systemStateSelector)))
                {
                    return this.RootElement.FindElement(By.CssSelector(systemStateSelector)).Text;
                }
                else
                {
                    // Returning an empty string rather than null lets callers compare the text
                    // without a null check.
                    return "";
                }
                }
        }
     
        /// <summary>
        /// The description text
        /// </summary>
        public string Description { get { return RootElement.FindElement(By.CssSelector("div.entity-slim-container div.entity-slim-description")).Text; } }
    }

}
