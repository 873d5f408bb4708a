using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
	/// <summary>
	/// Represents an instance of the EntityRelations.
	/// </summary>
	public class EntityRelations : BasePageObject
	{
        #region Properties
        /// <summary>
        /// Gets the selector.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-entityRelations";
            }
        }

		/// <summary>
		/// Gets the <see cref="ColumnView"/> control.
		/// </summary>
		public ColumnView ColumnView { get; set; }

		/// <summary>
		/// Gets the <see cref="DataGrid"/> control.
		/// </summary>
		public DataGrid DataGrid { get; set; }
		#endregion

		/// <summary>
		/// Constructor method.
		/// </summary>
		/// <param name="context">Wrapper around the IWebDriver context.</param>
		public EntityRelations(PageContext context) : base(context)
        {
            // initialize the column view component
            this.ColumnView = CreatePageObject<ColumnView>(ColumnView.Selector, RootElement);
            // initialize the datagrid component
            this.DataGrid = CreatePageObject<DataGrid>(DataGrid.Selector, RootElement);
        }
    }
}
