/*
 * Answers whether the entity properties editor shows a given label or value. ContainsLabel and
 * ContainsValue both call GetItems, which waits until at least the requested number of property
 * editor elements exist under the root, then wraps each one by index. Both searches return true at
 * the first match and false otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;

namespace Torvonix.Core.Controls.PageObjects.Components
{
    public class EntityPropertiesEditor : BasePageObject
    {
        public static string Selector => "torvonix-core-business-controls-entityPropertiesEditor";

        public PropertiesEditor PropertiesEditor => CreatePageObject<PropertiesEditor>();

        public EntityPropertiesEditor(PageContext context) : base(context)
        {
        }

        public bool ContainsLabel(string label,int numberOfItems=1)
        {
            List<PropertyEditor<Object>> items = GetItems<Object>(numberOfItems);

            if(items != null)
            {
                foreach (PropertyEditor<Object> item in items)
                {
                    // This is an ordinal, case-sensitive substring test, so "Name" matches a label
                    // of "Full Name" but not "name".
                    if (item.GetLabel().Contains(label))
                    {
                        return true;
                    }
                }

                return false;
            }

            return false;
        }

        public bool ContainsValue<T>(T value, int numberOfItems = 1)
        {
            List<PropertyEditor<T>> items = GetItems<T>(numberOfItems);

            if(items != null)
            {
                foreach (PropertyEditor<T> item in items)
                {
                    if (item.Value.Equals(value))
                    {
                        return true;
                    }
                }

                return false;
            }

            return false;
        }

        public List<PropertyEditor<T>> GetItems<T>(int numberOfItems)
        {
            List<PropertyEditor<T>> items = new List<PropertyEditor<T>>();

            int count = 0;
            // The count kept is the one from the last poll, so the loop below wraps every editor
            // found then, which can be more than numberOfItems (e.g. 4 found when 1 was asked).
            WaitFor(_ =>
            {
                count = RootElement.FindElements(By.CssSelector(PropertyEditor<T>.Selector)).Count();
                return count >= numberOfItems;
            });

            for(int i = 0; i < count; i++)
            {
                items.Add(CreatePageObject<PropertyEditor<T>>(index:i));
            }

            return items;
        }
    }
}
