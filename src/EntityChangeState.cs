using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using System;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// change state component like the EntityServicePopOver
    /// </summary>
    public class EntityChangeState : ComboBox
    {
        public EntityChangeState(PageContext context) : base(context)
        { }

        /// <summary>
        /// Selects the entry with the given name.
        /// </summary>
        public override void Select(string name)
        {
            // The name is placed unescaped in an XPath literal, so a name containing a single
            // quote breaks the expression.
            this.Select(By.XPath(string.Format("li/div/div[.//text()='{0}']", name)), true);
        }

        /// <summary>
        /// Selects the entry at the given position.
        /// </summary>
        /// <param name="index">Index of the entry to be selected.</param>
        public override void Select(int index = 0)
        {
            // Matches on the rendered data-offset-index attribute, not on position among siblings.
            this.Select(By.XPath(string.Format("li[@data-offset-index='{0}']/div/div[1]", index)), true);
        }
    }
}
