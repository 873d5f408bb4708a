using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents the FolderComboBox.
    /// </summary>
    public class FolderComboBox : BasePageObject, IInput<string>
    {
        #region Properties

        /// <summary>
        /// Gets the selector.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-foldercombobox";
            }
        }

		/// <summary>
		/// This resolves to the ComoboBox instance within the FolderComboBox.
		/// </summary>
		public ComboBox ComboBox
		{
			get
			{
				// Created fresh on every access, unlike EnumComboBox, which keeps one instance.
				return CreatePageObject<ComboBox>();
			}
		}

		/// <summary>
		/// Folder ComboBox value.
		/// </summary>
		public string Value
        {
            get
            {
                return this.ComboBox.Value;
            }
            set
            {
                this.ComboBox.Value = value;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Class constructor.
        /// <param name="context">Wrapper around the IWebDriver context.</param>
        /// </summary>
        public FolderComboBox(PageContext context): base(context)
        {
        }
        #endregion
    }
}
