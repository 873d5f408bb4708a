using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Wizard Edit Relations Component
    /// </summary>
    public class WizardEditRelations : ExecutionView
    {
        /// <summary>
        /// Component selector
        /// </summary>
        public static new string Selector { get { return "torvonix-core-business-controls-wizardEditRelations"; } }

        /// <summary>
        /// Entity relations edit component
        /// </summary>
        public EntityRelationsEdit EntityRelationsEdit { get { return CreatePageObject<EntityRelationsEdit>(Business.Controls.PageObjects.Components.EntityRelationsEdit.Selector, this.RootElement); } }

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="context">The page context</param>
        public WizardEditRelations(PageContext context) : base(context)
        {
        }
    }
}
