using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents the EntityBasicInfoSlim Page
    /// </summary>
    public class EntityBasicInfoSlim : BasePageObject
    {
        #region Properties

        /// <summary>
        /// Gets the <see cref="PanelBar"/> field.
        /// </summary>
        public PanelBar PanelBar
        {
            // Set once in the constructor; the public setter lets callers replace it.
            get;
            set;
        }

        /// <summary>
        /// Gets the panelBar text.
        /// </summary>  
        public string PanelBarText
        {
            get
            {
                return PanelBar.WaitFor(By.CssSelector("span[data-role=title]")).Text;
            }
        }

        /// <summary>
        /// Gets the panelBar Header Navigation text
        /// </summary>  
        public string PanelBarInstanceNavigationText
        {
            get
            {
                return PanelBar.WaitFor(By.CssSelector(".single-header .instance-navigation torvonix-core-controls-context-menu .torvonix-core-business-controls-navigation-content")).Text;
            }
        }

        /// <summary>
        /// Gets the panelBar Header Instance System State text
        /// </summary>  
        public string PanelBarInstanceSystemStateText
        {
            get
            {
                // wait for panel to be fully loaded
                this.WaitFor((driver) => PanelBar.RootElement.FindElements(By.CssSelector(".single-header .properties")).Count > 0 && !this.ElementExistsInDom(By.CssSelector(".torvonix-loading-spinner-container")));

                return PanelBar.WaitFor(By.CssSelector(".single-header .instance-navigation torvonix-core-controls-label div")).Text;
            }
        }

        /// <summary>
        /// Gets the panelBar header responsive number of properties displayed
        /// </summary>
        public int PanelBarResponsiveHeaderNumberOfProperties
        {
            get
            {                 
                //wait for panel loading spinner to wait for all properties to be displayed and for css classes to be correctly applyed
                this.WaitFor((driver) => PanelBar.RootElement.FindElements(By.CssSelector(".single-header .properties")).Count > 0 && !this.ElementExistsInDom(By.CssSelector(".torvonix-loading-spinner-container")));

                // Visible count = all header properties minus those marked not-visible, e.g. 7
                // found and 2 hidden gives 5.
                return PanelBar.RootElement.FindElements(By.CssSelector(".single-header .properties")).Count - PanelBar.RootElement.FindElements(By.CssSelector(".single-header .not-visible")).Count;
            }
        }

        /// <summary>
        /// Gets the panelBar body responsive number of displayed properties
        /// </summary>
        public int PanelBarResponsiveBodyNumberOfProperties
        {
            get
            {
                // There is no loading wait here, unlike the header count.
                return PanelBar.RootElement.FindElements(By.CssSelector("torvonix-core-business-controls-propertycontainer torvonix-core-business-controls-entitypropertyviewer")).Count - PanelBar.RootElement.FindElements(By.CssSelector("torvonix-core-business-controls-propertycontainer torvonix-core-business-controls-entitypropertyviewer.hidden")).Count;
            }
        }

        /// <summary>
        /// Gets the PanelBar subtitle text.
        /// </summary>
        public string PanelBarSubtitle
        {
            get
            {
                return PanelBar.WaitFor(By.CssSelector(".sub-title")).Text;
            }
        }

        /// <summary>
        /// Gets the selector.
        /// </summary>
        public static string Selector
        {
            get
            {
                // Mixed case, unlike most selectors in this folder; tag-name matching may make the
                // case irrelevant.
                return "torvonix-core-business-controls-entityBasicInfoSlim";
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor method.
        /// </summary>
        /// <param name="context"></param>
        public EntityBasicInfoSlim(PageContext context): base(context)
        {
            // Created once here, so PanelBar stays bound to the element found at construction.
            this.PanelBar = CreatePageObject<PanelBar>();
        }
        #endregion
    }
}
