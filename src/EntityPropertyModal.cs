using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents the EntityPropertyModal control.
    /// </summary>
    public class EntityPropertyModal : BasePageObject
    {
        #region Properties
        /// <summary>
        /// Gets the selector.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-entitypropertymodal";
            }
        }

        /// <summary>
        /// Gets the executionView.
        /// </summary>
        /// <value>The executionView.</value>
        public ExecutionView ExecutionView
        {
            get
            {
                return CreatePageObject<ExecutionView>();
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EntityPropertyModal"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public EntityPropertyModal(PageContext context) : base(context)
        {
        }

        #endregion

        #region Methods

        public void ClickConfirm()
        {
            // The flags are passed to ExecutionView.ClickButton as they stand; their meaning lives
            // in that method.
            this.ExecutionView.ClickButton(ButtonType.Confirm, true, true, false, true);
        }
        #endregion

        #region other components
        /// <summary>
        /// Gets the <see cref="EntityPropertyPicker"/> page object.
        /// </summary>
        public EntityPropertyPicker EntityPropertyPicker
        {
            get
            {
                // Built on each access, so it reflects the modal's current content.
                return CreatePageObject<EntityPropertyPicker>();
            }
        }
        #endregion
    }
}
