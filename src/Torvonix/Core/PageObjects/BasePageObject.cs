using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Torvonix.Core.PageObjects
{
    /// <summary>
    /// Base of every page object: finds its root element from the context and offers the lookups,
    /// waits and clicks the page objects are written with.
    /// </summary>
    public abstract class BasePageObject
    {
        private const string LOADING_SPINNER_CSS_SELECTOR = ".torvonix-loading-spinner-container";

        /// <summary>
        /// How long a lookup waits when no timeout is given.
        /// </summary>
        public static TimeSpan DefaultTimeout { get; set; } = TimeSpan.FromSeconds(10);

        public PageContext PageContext { get; private set; }

        public IWebDriver Driver { get; private set; }

        public IWebElement RootElement { get; private set; }

        /// <summary>
        /// Waits up to DefaultTimeout for the element at the context's index among those its
        /// selector matches (displayed ones for WaitMode.Visible).
        /// </summary>
        protected BasePageObject(PageContext context)
        {
            PageContext = context;
            Driver = context.Driver;
            var by = context.Selector ?? SelectorOf(GetType());
            var searchContext = context.SearchContext ?? Driver;
            RootElement = NewWait(DefaultTimeout).Until(_ =>
            {
                var matches = searchContext.FindElements(by)
                    .Where(e => context.WaitMode != WaitMode.Visible || e.Displayed).ToList();
                return matches.Count > context.Index ? matches[context.Index] : null;
            });
        }

        #region Page object creation

        public T CreatePageObject<T>(string selector = null, ISearchContext context = null, IList<BasePageObject> content = null, WaitMode waitMode = WaitMode.Auto, int index = 0)
        {
            return CreatePageObject<T>(typeof(T), selector, context, content, waitMode, index);
        }

        /// <summary>
        /// Builds the page object as the given concrete type, which must derive from or implement T.
        /// </summary>
        public T CreatePageObject<T>(Type type, string selector = null, ISearchContext context = null, IList<BasePageObject> content = null, WaitMode waitMode = WaitMode.Auto, int index = 0)
        {
            return Build<T>(type, selector == null ? null : By.CssSelector(selector), context, content, waitMode, index);
        }

        public T CreatePageObject<T>(By by, ISearchContext context = null, IList<BasePageObject> content = null, WaitMode waitMode = WaitMode.Auto, int index = 0)
        {
            return Build<T>(typeof(T), by, context, content, waitMode, index);
        }

        public T CreatePageObject<T>(ISearchContext context, IList<BasePageObject> content = null, WaitMode waitMode = WaitMode.Auto, int index = 0)
        {
            return Build<T>(typeof(T), null, context, content, waitMode, index);
        }

        public T CreatePageObject<T>(WaitMode waitMode, int index = 0)
        {
            return Build<T>(typeof(T), null, null, null, waitMode, index);
        }

        /// <summary>
        /// One page object for every element T's selector matches in the context, in document order.
        /// </summary>
        public IEnumerable<T> CreatePageObjects<T>(ISearchContext context = null)
        {
            return CreatePageObjects<T>(SelectorOf(typeof(T)), context);
        }

        public IEnumerable<T> CreatePageObjects<T>(By by, ISearchContext context = null)
        {
            var count = (context ?? RootElement).FindElements(by).Count;
            return Enumerable.Range(0, count).Select(i => Build<T>(typeof(T), by, context, null, WaitMode.Auto, i)).ToList();
        }

        private T Build<T>(Type type, By by, ISearchContext context, IList<BasePageObject> content, WaitMode waitMode, int index)
        {
            var pageContext = new PageContext(Driver)
            {
                SearchContext = context ?? RootElement,
                Selector = by ?? SelectorOf(type),
                Content = content,
                WaitMode = waitMode,
                Index = index
            };
            return (T)Activator.CreateInstance(type, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DoNotWrapExceptions, null, new object[] { pageContext }, null);
        }

        /// <summary>
        /// The class's public static Selector, or the nearest base class's.
        /// </summary>
        private static By SelectorOf(Type type)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var property = t.GetProperty("Selector", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
                if (property != null)
                {
                    return By.CssSelector((string)property.GetValue(null));
                }
            }
            throw new InvalidOperationException($"{type.Name} has no static Selector");
        }

        #endregion

        #region Lookups and waits

        /// <summary>
        /// Whether the element is under RootElement: at once without a timeout, else polling up to it.
        /// </summary>
        public bool ElementExistsInDom(By by, TimeSpan? timeout = null)
        {
            return ElementExistsInDom(RootElement, by, timeout);
        }

        public bool ElementExistsInDom(ISearchContext context, By by, TimeSpan? timeout = null)
        {
            if (timeout == null)
            {
                return context.FindElements(by).Count > 0;
            }
            try
            {
                return NewWait(timeout.Value).Until(_ => context.FindElements(by).Count > 0);
            }
            catch (WebDriverTimeoutException)
            {
                return false;
            }
        }

        public IWebElement WaitFor(By by, TimeSpan? timeout = null)
        {
            return NewWait(timeout ?? DefaultTimeout).Until(_ => RootElement.FindElement(by));
        }

        public TResult WaitFor<TResult>(Func<IWebDriver, TResult> condition, TimeSpan? timeout = null)
        {
            return NewWait(timeout ?? DefaultTimeout).Until(condition);
        }

        /// <summary>
        /// The element under RootElement once it is displayed and enabled.
        /// </summary>
        public IWebElement WaitForClickable(By by)
        {
            return WaitFor(_ =>
            {
                var element = RootElement.FindElement(by);
                return element.Displayed && element.Enabled ? element : null;
            });
        }

        /// <summary>
        /// Waits until no loading spinner is displayed on the page.
        /// </summary>
        public void WaitForLoadingStop()
        {
            WaitFor(driver => driver.FindElements(By.CssSelector(LOADING_SPINNER_CSS_SELECTOR)).All(e => !e.Displayed));
        }

        private WebDriverWait NewWait(TimeSpan timeout)
        {
            var wait = new WebDriverWait(Driver, timeout);
            wait.IgnoreExceptionTypes(typeof(NotFoundException), typeof(StaleElementReferenceException));
            return wait;
        }

        #endregion

        #region Actions

        /// <summary>
        /// Clicks the element, RootElement when null; where the browser refuses the click, sends
        /// Enter to it instead unless sendKeysWorkAround is false.
        /// </summary>
        public IWebElement Click(IWebElement element = null, bool sendKeysWorkAround = true)
        {
            element = element ?? RootElement;
            try
            {
                element.Click();
            }
            catch (WebDriverException) when (sendKeysWorkAround)
            {
                element.SendKeys(Keys.Enter);
            }
            return element;
        }

        public IWebElement Click(By by)
        {
            return Click(WaitFor(by));
        }

        /// <summary>
        /// The text as an XPath string literal, quotes included.
        /// </summary>
        protected static string EscapeXPathText(string text)
        {
            if (!text.Contains("'"))
            {
                return $"'{text}'";
            }
            if (!text.Contains("\""))
            {
                return $"\"{text}\"";
            }
            return "concat('" + text.Replace("'", "', \"'\", '") + "')";
        }

        #endregion
    }
}
