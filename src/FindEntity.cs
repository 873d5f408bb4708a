using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using Torvonix.Foundation.Security;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using System;
using System.Threading;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// FindEntity control representation for Core.Test
    /// </summary>
    public class FindEntity<T> : BasePageObject, IInputValidated<T> where T : EntityBase
    {
        private const string QUERY_PARAMETER_NAME = "FindEntity_Input";

        #region Properties

        /// <summary>
        /// Read again on every access, unlike FindStatic, so it follows changes to the root
        /// element's data-id.
        /// </summary>
        private string id { get => RootElement.GetAttribute("data-id"); }

        protected IWebElement DropDown => Driver.FindElement(By.CssSelector($"ul.k-list[data-id={id}]"));

        public static string Selector => "torvonix-core-business-controls-findentity";

        /// <summary>
        /// Reading gives only a new T with Name taken from the input text; setting null clears,
        /// otherwise searches by Name.
        /// </summary>
        public T Value
        {
            get
            {
                var value = Activator.CreateInstance<T>();
                value.Name = GetEntityName();
                return value;  
            }
            set
            {
                if (value == null)
                {
                    Clear();
                    return;
                }

                FindByName(value.Name);
            }
        }

        public bool IsValid
        {
            // True when the navigation element, waited for up to 10 seconds, carries a data-id.
            get => WaitFor(By.CssSelector("torvonix-core-business-controls-navigation"), TimeSpan.FromSeconds(10)).GetAttribute("data-id") != null;
        }

        public bool IsDropdownOpen => DropDown.Displayed;

        #endregion

        #region CTOR
        public FindEntity(PageContext context) : base(context)
        {
        }
        #endregion

        #region Private Methods

        private void WaitUntilReady()
        {
            WaitFor(By.CssSelector(@"div.torvonix-core-business-controls-findentity-progress-indicator.hidden"));
            WaitFor(By.CssSelector(@"input[aria-busy='false']"));
            Thread.Sleep(250);
        }

        /// <summary>
        /// No entries within 2 seconds counts as 0, so an empty result is not an error.
        /// </summary>
        private int NumberOfEntries()
        {
            return ElementExistsInDom(DropDown, By.CssSelector("li"), TimeSpan.FromSeconds(2)) ? DropDown.FindElements(By.CssSelector("li")).Count : 0;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Replaces the current input text. With 0 entries it selects nothing; with exactly 1 it
        /// picks that entry whatever index was given.
        /// </summary>
        public void FindByName(string entityName, int index = 0, bool waitForSelection = true)
        {
            WaitForClickable(By.CssSelector(@"input[formControlName='input']")).Clear();
            WaitForClickable(By.CssSelector(@"input[formControlName='input']")).SendKeys(entityName);

            if(IsDropdownOpen)
            {
                WaitUntilReady();
            }

            #region Wait until disappear / select entity
            var count = NumberOfEntries();
            switch (count)
            {
                case 0:
                    return;
                case 1:
                    SelectByIndex(0);
                    break;
                default:
                    SelectByIndex(index);
                    break;
            }
            #endregion
        }

        public void ListAll()
        {
            ClearInput();
            Click(By.CssSelector(".torvonix-core-business-controls-findentity-search"));

            WaitUntilReady();
        }

        /// <summary>
        /// Waits up to 15 seconds for the list to open and the entry at index to be clickable; an
        /// index past the end ends in a timeout.
        /// </summary>
        private void SelectByIndex(int index)
        {
            var wait = new WebDriverWait(Driver, TimeSpan.FromSeconds(15));
            wait.Until(_ => DropDown.GetAttribute("aria-hidden") == "false");
            wait.Until(_ =>
            {
                try
                {
                    var entry = DropDown.FindElement(By.CssSelector($"li[data-offset-index='{index}']"));
                    Click(entry);
                    return true;
                }
                catch
                {
                    return false;
                }
            });
        }

        /// <summary>
        /// Method to send a key to the control
        /// By default adds a wait for when the component stop loading data (list items to appear/disapeer)
        /// This can be used for example if el want to type text char by char
        /// </summary>
        /// <param name="key">Key to send</param>
        public void SendKey(string key)
        {
            WaitForClickable(By.CssSelector(@"input[formControlName='input']")).SendKeys(key);

            WaitUntilReady();
        }

        /// <summary>
        /// Method to select the first option from the dropdown.
        /// Can be used for example if the call made to the server took to long and when the component as no values in it.
        /// </summary>
        public void SelectFirstOption()
        {
            SelectByIndex(0);
        }

        public void SelectOption(int index)
        {
            SelectByIndex(index);
        }

        /// <summary>
        /// Always picks the first entry, and then by default waits for the dropdown to close and
        /// for the clear button to become clickable.
        /// </summary>
        public void SetByName(string entity, bool waitForDropdownClose = true)
        {
            WaitForClickable(By.CssSelector(@"input[formControlName='input']")).Clear();
            WaitForClickable(By.CssSelector(@"input[formControlName='input']")).SendKeys(entity);

            if (IsDropdownOpen)
            {
                WaitUntilReady();
            }

            SelectByIndex(0);

            if (waitForDropdownClose)
            {
                // Holds one dropdown reference and waits on it instead of looking it up again each
                // poll.
                var dropDown = DropDown;
                //If dropdown is not visible I got a "Stale element!?"
                WaitFor(_ => !dropDown.Displayed);

                WaitForClickable(By.CssSelector(".torvonix-core-business-controls-findentity-clear"));
            }
        }

        public bool IsEnabled()
        {
            return WaitFor(By.CssSelector(@"input[formControlName='input']")).Enabled;
        }

        public string GetEntityName(bool waitForComponentEnabled = true)
        {
            if (waitForComponentEnabled)
            {
                WaitFor(_ => IsEnabled());
            }
            return RootElement.FindElement(By.CssSelector(@"input[formControlName='input']")).GetAttribute("value");
        }

        public void ClearInput()
        {
            WaitForClickable(By.CssSelector(@"input[formControlName='input']")).Clear();
            WaitForClickable(By.CssSelector(".torvonix-core-business-controls-findentity-search"));
        }

        /// <summary>
        /// Clicks clear again until the search button shows, since one click may not take effect
        /// while the control is busy.
        /// </summary>
        public void Clear()
        {
            WaitFor(_ =>
            {
                try
                {
                    Click(By.CssSelector(".torvonix-core-business-controls-findentity-clear"));
                    return RootElement.FindElement(By.CssSelector(".torvonix-core-business-controls-findentity-search")).Displayed;
                }
                catch
                {
                    return false;
                }
            });
        }

        public void OpenEntity()
        {
            Click(By.CssSelector(".torvonix-core-business-controls-findentity-navigation"));
        }
        /// <summary>
        /// Open the search dropdown list
        /// </summary>
        public void OpenDropdown()
        {
            Click(By.CssSelector(".search-add-on.icon-core-st-sm-search.torvonix-core-business-controls-findentity-search"));
        }
        #endregion
    }
}
