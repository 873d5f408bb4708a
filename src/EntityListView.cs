using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Page control representation for Torvonix.Core.Business.Controls.PageObjects.Components.EntityListView
    /// </summary>
    public class EntityListView : BasePageObject
    {
        private ListView listView;

        public static string Selector => "torvonix-core-business-controls-entitylistview";

        /// <summary>
        /// Created the first time it is used and reused after that, scoped to this control's root
        /// element.
        /// </summary>
        public ListView ListView
        {
            get
            {
                if (listView == null)
                {
                    listView = CreatePageObject<ListView>(ListView.Selector, RootElement);
                }
                return listView;
            }
        }

        #region CTOR
        /// <summary>
        /// EntityListView control base. Used for presenting the Entity List Views
        /// </summary>
        /// <param name="context">The page context.</param>
        public EntityListView(PageContext context) : base(context)
        {
        }
        #endregion

        public void SelectItem(int index)
        {
            ListView.SelectItem(index);
        }
    }
}
