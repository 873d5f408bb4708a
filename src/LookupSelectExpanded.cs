/*
 * Gives access to the expanded select control inside a lookup select element. The control is
 * located under this component's root the first time SelectExpanded is read, then reused.
 */
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    public class LookUpSelectExpanded : BasePageObject
    {
        #region Public Properties

        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-lookupSelectExpanded";
            }
        }

        private SelectExpanded selectExpanded;
        public SelectExpanded SelectExpanded
        {
            get
            {
                if (selectExpanded == null)
                {
                    // The namespace-qualified name reads the type's static Selector rather than
                    // anything on this property.
                    selectExpanded = CreatePageObject<SelectExpanded>(Core.Controls.PageObjects.Components.SelectExpanded.Selector, context: this.RootElement);
                }
                return selectExpanded;
            }
        }
        #endregion

        #region Constructors

        public LookUpSelectExpanded(PageContext context) : base(context) { }

        #endregion
    }
}
