/*
 * Reads and writes attribute values in an entity attributes edit form. Both methods fetch the
 * property editor's items for the requested value type and pick the first item whose label
 * contains the given name.
 */
using System;
using System.Linq;
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Entity Attributes component
    /// </summary>
    public class EntityAttributesEdit : BasePageObject
    {
        /// <summary>
        /// CSS selector
        /// </summary>
        public static new string Selector { get { return "torvonix-core-business-controls-entityAttributesEdit"; } }

        /// <summary>
        /// A new editor page object is created on each access, so each call works on the current
        /// page state.
        /// </summary>
        private EntityPropertiesEditor Editor { get { return CreatePageObject<EntityPropertiesEditor>(); } }

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="context">The page context</param>
        public EntityAttributesEdit(PageContext context) : base(context)
        {

        }

        /// <summary>
        /// When no item matches, or the editor returns null, the call does nothing and raises no
        /// error.
        /// </summary>
        public void SetAttributeValue<T>(string name, T value)
        {
            var items = Editor.GetItems<T>(1);
            if (items != null)
            {
                foreach (var item in items)
                {
                    // This is a substring match, so a name such as "Name" also matches a label
                    // like "Display Name"; the first match in item order wins.
                    if (item.GetLabel().Contains(name))
                    {
                        item.Value = value;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The value is returned as object; callers cast it back to T. Null means no label matched.
        /// </summary>
        public object GetAttributeValue<T>(string name)
        {
            var items = Editor.GetItems<T>(1);
            if (items != null)
            {
                foreach (var item in items)
                {
                    if (item.GetLabel().Contains(name))
                    {
                        return item.Value;
                    }
                }
            }
            return null;
        }

    }
}
