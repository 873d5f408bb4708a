/*
 * Reads a navigation link element: its target, icon class, display text and enabled state, and
 * builds a new T from its data-id and text. Navigate clicks the first anchor under the root.
 */
using OpenQA.Selenium;
using System;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.Security;
using Torvonix.Foundation.Common.Base;
using Torvonix.Foundation.BusinessObjects;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    public class Navigation<T> : BasePageObject, IInputViewer<T> where T : CoreBase
    {
        /// <summary>
        /// Location and Icon read attributes of the first matching child and throw if that child is
        /// missing, unlike DisplayName, which returns null.
        /// </summary>
        public string Location { get { return RootElement.FindElement(By.TagName("a")).GetAttribute("torvonix-core-controls-link"); } }

        public string Icon { get { return RootElement.FindElement(By.ClassName("torvonix-core-business-controls-navigation-icon")).GetAttribute("ngClass"); } }

        public string DisplayName
        {
            get
            {
                try
                {
                    return RootElement.FindElement(By.ClassName("torvonix-core-business-controls-navigation-text")).Text;
                }
                catch (NoSuchElementException)
                {
                    return null;
                }
            }
        }

        public bool IsNavigable
        {
            get
            {
                bool isDisabled;
                // The link counts as not navigable only when its disabled attribute parses as
                // true; an absent attribute, or any text other than true or false, leaves it
                // navigable.
                return !(bool.TryParse(RootElement.FindElement(By.TagName("a")).GetAttribute("disabled"), out isDisabled) && isDisabled);
            }
        }

        public T Value
        {
            get
            {
                // T is made through its parameterless constructor. An absent or empty data-id
                // leaves Id unset, and a non-numeric one makes long.Parse throw. The display text
                // goes to UserAccount for User, to Name for Entity and its subclasses, and to
                // Value for LookupTableValue; any other T gets only the Id.
                T target = Activator.CreateInstance<T>();

                string id = RootElement.GetAttribute("data-id");

                if (!string.IsNullOrEmpty(id))
                {
                    target.Id = long.Parse(id);
                }
                if (typeof(T) == typeof(User))
                {
                    (target as User).UserAccount = this.DisplayName;
                }
                else if (typeof(T) == typeof(Entity) || typeof(T).IsSubclassOf(typeof(Entity)))
                {
                    (target as Entity).Name = this.DisplayName;
                }
                else if (typeof(T) == typeof(LookupTableValue))
                {
                    (target as LookupTableValue).Value = this.DisplayName;
                }
                return target;
            }
        }

        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-navigation";
            }
        }

        public Navigation(PageContext context) : base(context) { }

        public void Navigate()
        {           
            Click(RootElement.FindElement(By.TagName("a")));
        }
    }
}
