/*
 * Starts one headless Chromium for the Browser test collection, points it at local HTML pages
 * found by walking up from the test output directory, and quits it when the collection is done.
 */
using System;
using System.IO;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using Xunit;

namespace Torvonix.Core.Business.Controls.PageObjects.Tests
{
    /// <summary>
    /// One headless Chromium for the whole run, as a UI test of the client starts it.
    /// </summary>
    public class BrowserFixture : IDisposable
    {
        public IWebDriver Driver { get; }

        public BrowserFixture()
        {
            var service = ChromeDriverService.CreateDefaultService("/usr/bin", "chromedriver");
            service.HideCommandPromptWindow = true;
            var options = new ChromeOptions { BinaryLocation = "/usr/bin/chromium" };
            // --no-sandbox and --disable-dev-shm-usage let Chromium run inside containers; the
            // fixed window size keeps layout-dependent checks such as Displayed repeatable.
            options.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--disable-dev-shm-usage",
                "--disable-quic", "--no-first-run", "--disable-background-networking",
                "--disable-component-update", "--disable-sync", "--window-size=1280,1024");
            Driver = new ChromeDriver(service, options);
        }

        /// <summary>
        /// Opens a page of the stand-in web client (stubs/).
        /// </summary>
        public IWebDriver Open(string page)
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            // Climbs parent folders until one contains stubs; such a folder must exist somewhere
            // above the output directory.
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
            {
                dir = dir.Parent;
            }
            // Uri turns the local path into a file URL the driver can navigate to.
            Driver.Navigate().GoToUrl(new Uri(Path.Combine(dir.FullName, "stubs", page)).AbsoluteUri);
            return Driver;
        }

        public void Dispose()
        {
            Driver.Quit();
        }
    }

    [CollectionDefinition("Browser")]
    public class BrowserCollection : ICollectionFixture<BrowserFixture>
    {
    }
}
