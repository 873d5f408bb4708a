/*
 * Builds a chromedriver service from /usr/bin and a headless Chromium with the listed flags, loads
 * a local HTML page, and prints the entity's name, type, system state, description and two named
 * attributes, one per console line. The driver is quit whether or not the reads succeed.
 */
using System;
using System.IO;
using OpenQA.Selenium.Chrome;
using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;

// Opens the stand-in entity page in headless Chromium and reads the entity through its page objects.
var service = ChromeDriverService.CreateDefaultService("/usr/bin", "chromedriver");
service.HideCommandPromptWindow = true;
var options = new ChromeOptions { BinaryLocation = "/usr/bin/chromium" };
options.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--disable-dev-shm-usage",
    "--disable-quic", "--no-first-run", "--disable-background-networking",
    "--disable-component-update", "--disable-sync", "--window-size=1280,1024");
var driver = new ChromeDriver(service, options);
try
{
    driver.Navigate().GoToUrl(new Uri(Path.GetFullPath("stubs/entity-page.html")).AbsoluteUri);
    var page = new EntityPage<Entity>(new PageContext(driver));

    var info = page.BasicInformation;
    Console.WriteLine($"Name:          {info.Name}");
    Console.WriteLine($"Type:          {info.Type}");
    Console.WriteLine($"System state:  {info.SystemState}");
    Console.WriteLine($"Description:   {info.Description}");
    var attributes = page.Attributes;
    Console.WriteLine($"Serial number: {attributes.GetPropertyValue("SerialNumber")}");
    Console.WriteLine($"Capacity:      {attributes.GetPropertyValue("Capacity")}");
}
finally
{
    // Quit sits in finally so the browser and chromedriver processes end even when navigation or a
    // read throws.
    driver.Quit();
}
