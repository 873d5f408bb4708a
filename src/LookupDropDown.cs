namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    using Torvonix.Core.Controls.PageObjects.Components;
    using Torvonix.Core.PageObjects;

    /// <summary>
    /// Represents a lookup page object
    /// </summary>
    public class LookupDropDown : BasePageObject
    {
        /// <summary>
        /// The drop down page object
        /// </summary>
        private DropDown dropDown;

        /// <summary>
        /// Gets the lookup CSS selector.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-lookupDropdown";
            }
        }

        /// <summary>
        /// Gets the page object of the Drop Down
        /// </summary>
        public DropDown DropDown
        {
            get
            {
                // Created on first access and cached for later calls.
                if (this.dropDown == null)
                {
                    // Looked up with the default selector of DropDown.
                    this.dropDown = this.CreatePageObject<DropDown>();
                }

                return this.dropDown;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LookupDropDown"/> class.
        /// </summary>
        /// <param name="context">Page context for the page object.</param>
        public LookupDropDown(PageContext context)
            : base(context)
        {
        }
    }
}
