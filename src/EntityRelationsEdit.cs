using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Generic Entity Relations Edit component
    /// </summary>
    public class EntityRelationsEdit : BasePageObject
    {
        /// <summary>
        /// CSS selector
        /// </summary>
        public static new string Selector { get { return "torvonix-core-business-controls-entityRelationsEdit"; } }

        /// <summary>
        /// Column view
        /// </summary>
        public ColumnView ColumnView { get { return CreatePageObject<ColumnView>(ColumnView.Selector, this.RootElement); } }
        
        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="context">The page context</param>
        public EntityRelationsEdit(PageContext context) : base(context)
        {                   

        }
    }
}
