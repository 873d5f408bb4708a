using Torvonix.Core.PageObjects;
using System.Collections.Generic;
using System.Linq;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    /// <summary>
    /// Bar of action buttons.
    /// </summary>
    public class ActionBar : BasePageObject
    {
        public static string Selector => "torvonix-core-controls-action-bar";

        /// <summary>
        /// The bar's buttons by their id.
        /// </summary>
        public IDictionary<string, ActionButton> Buttons => CreatePageObjects<ActionButton>().ToDictionary(b => b.RootElement.GetAttribute("data-id"));

        public ActionBar(PageContext context) : base(context) { }
    }
}
