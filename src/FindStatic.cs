/*
 * Drives a static lookup input that filters a dropdown list as text is typed and lets one entry be
 * picked. The root's data-id is read once in the constructor. It is then used to find the dropdown
 * list through Driver, anywhere on the page rather than under the root. Value converts between a
 * typed object and the input text, using UserName for User and Name for other types, and hands off
 * to FindByName or Clear. WaitUntilReady is the shared step that waits for loading to finish.
 */
using System;
using System.Threading;
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.Common.Base;
using Torvonix.Foundation.Security;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// FindStatic control representation for Core.Test
    /// </summary>
    public class FindStatic<T> : BasePageObject, IInput<T> where T : CoreBase
    {
        /// <summary>
        /// Same value as the public FindStaticHelper.QUERY_PARAMETER_NAME.
        /// </summary>
        private const string QUERY_PARAMETER_NAME = "FindStatic_Input";

        private string id;

        /// <summary>
        /// Looked up again on each access, so it reflects the current list element with the
        /// matching data-id.
        /// </summary>
        protected IWebElement DropDown => Driver.FindElement(By.CssSelector($"ul.k-list[data-id={id}]"));

        public const string user_token_name = "@Me";

        /// <summary>
        /// A shared User with Id 0 whose UserName is the token string.
        /// </summary>
        public static User UserToken = new User { Id = 0, UserName = user_token_name };

        public static string Selector => "torvonix-core-business-controls-findstatic";

        public T Value
        {
            get
            {
                dynamic entity = Activator.CreateInstance<T>();

                // Declared dynamic so the name property can be set without knowing T's members at
                // compile time; a T without Name fails at run time.
                if (typeof(T) == typeof(User))
                    entity.UserName = GetEntityName();
                else
                    entity.Name = GetEntityName();

                return entity;
            }
            set
            {
                if (value == null)
                {
                    Clear();
                    return;
                }

                switch (value)
                {
                    case User t:
                        FindByName(t.UserName);
                        break;
                    default:
                        // Access to Name is bound at run time, as in the getter.
                        FindByName(((dynamic) value).Name);
                        break;
                }
            }
        }


        public bool IsDropdownOpen => DropDown.Displayed;

        public FindStatic(PageContext context) : base(context)
        {
            id = RootElement.GetAttribute("data-id");
        }

        private void WaitUntilReady()
        {
            WaitFor(By.CssSelector(@"div.torvonix-core-business-controls-findstatic-progress-indicator.hidden"));
            WaitFor(By.CssSelector(@"input[aria-busy='false']"));
            Thread.Sleep(250);
        }

        public void FindByName(string entityName, int index = 0, bool waitForSelection = true)
        {
            WaitForClickable(By.CssSelector(@"input[formControlName='input']")).Clear();
            WaitForClickable(By.CssSelector(@"input[formControlName='input']")).SendKeys(entityName);

            // With waitForSelection set to false, only the text is entered, with no readiness wait
            // and no selection.
            if (!waitForSelection)
            {
                return;
            }

            WaitUntilReady();

            // An entry is picked only while the link reports disabled as true.
            if (RootElement.FindElement(By.CssSelector("a")).GetAttribute("disabled") == "true")
            {
                // Each wait allows two seconds and a timeout is swallowed, so with no matching
                // entry the typed text stays unselected and no error reaches the caller.
                try
                {
                    var wait = new WebDriverWait(Driver, TimeSpan.FromSeconds(2));
                    wait.Until(_ => DropDown.GetAttribute("aria-hidden") == "false");
                    wait.Until(_ =>
                    {
                        try
                        {
                            // The index matches the data-offset-index attribute, so an index of 2
                            // clicks li[data-offset-index='2'].
                            var entry = DropDown.FindElement(By.CssSelector($"li[data-offset-index='{index}']"));
                            Click(entry);
                            return true;
                        }
                        catch
                        {
                            return false;
                        }
                    });
                    // After the click, waits for the list to close and for the clear button to
                    // become clickable.
                    wait.Until(_ => DropDown.GetAttribute("aria-hidden") == "true" && !DropDown.Displayed);
                    wait.Until(ExpectedConditions.ElementToBeClickable(RootElement.FindElement(By.CssSelector(".torvonix-core-business-controls-findstatic-clear"))));
                }
                catch (WebDriverTimeoutException)
                {
                }
            }
        }

        public void ListAll()
        {
            ClearInput();
            Click(RootElement.FindElement(By.CssSelector(".torvonix-core-business-controls-findstatic-search")));

            WaitUntilReady();
        }

        public void SetByName(string entity, bool waitForDropdownClose = true)
        {
            // The input is not cleared first, so SendKeys adds to any existing text, and no entry
            // is clicked here.
            WaitForClickable(By.CssSelector(@"input[formControlName='input']")).SendKeys(entity);
            WaitUntilReady();

            if (waitForDropdownClose)
            {
                var dropDown = DropDown;
                //If dropdown is not visible I got a "Stale element!?"
                WaitFor(_ => !dropDown.Displayed);
                WaitFor(ExpectedConditions.ElementToBeClickable(RootElement.FindElement(By.CssSelector(".torvonix-core-business-controls-findstatic-clear"))));
            }
        }

        public bool IsEnabled()
        {
            // Reads the current state without waiting, unlike GetEntityName, which polls this
            // until it is true.
            return RootElement.FindElement(By.CssSelector(@"input[formControlName='input']")).Enabled;
        }

        public string GetEntityName()
        {
            WaitFor(_ => IsEnabled());
            return RootElement.FindElement(By.CssSelector(@"input[formControlName='input']")).GetAttribute("value");
        }

        public void ClearInput()
        {
            WaitForClickable(By.CssSelector(@"input[formControlName='input']")).Clear();
            WaitFor(ExpectedConditions.ElementToBeClickable(RootElement.FindElement(By.CssSelector(".torvonix-core-business-controls-findstatic-search"))));
        }

        public void Clear()
        {
            // Clicking clear is retried until the search button is displayed; any exception in
            // between counts as not yet done.
            WaitFor(_ =>
            {
                try
                {
                    Click(RootElement.FindElement(By.CssSelector(".torvonix-core-business-controls-findstatic-clear")));
                    return RootElement.FindElement(By.CssSelector(".torvonix-core-business-controls-findstatic-search")).Displayed;
                }
                catch
                {
                    return false;
                }
            });
        }

        public void OpenEntity()
        {
            Click(RootElement.FindElement(By.CssSelector(".torvonix-core-business-controls-findstatic-navigation")));
        }
    }
}
