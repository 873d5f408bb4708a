using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// This class represents the import wizard page object. 
    /// </summary>
    public class ImportWizard : BasePageObject
    {
        /// <summary>
        /// Import Wizard custom element name
        /// </summary>
        public static string Selector => "torvonix-core-business-controls-wizard-import";

        /// <summary>
        /// shows if the error message is displayed in the Import wizard
        /// </summary>
        public bool ErrorMessageDisplayed => CreatePageObject<PopOverResultMessage>().HasErrors();

        /// <summary>
        /// checks if the Navigation to some config already exists(when uploading the same file multiple times)
        /// </summary>
        /// <param name="title">Navigation title</param>
        /// <returns></returns>
        public bool NavigationToObjectExists(string title)
        {
            // Backslashes and single quotes in the title are escaped for the CSS attribute selector.
            return ElementExistsInDom(By.CssSelector($"torvonix-core-controls-wizard-result .torvonix-core-business-controls-navigation-content[title='{title.Replace("\\", "\\\\").Replace("'", "\\'")}']"));
        }

        /// <summary>
        /// Wizard Component (main component for importing multiple files)
        /// </summary>
        public Wizard Wizard => CreatePageObject<Wizard>();

        /// <summary>
        /// Basic constructor for Import Wizard  object.
        /// </summary>
        /// <param name="context">Required. Contains the driver, and all other information necessary; to create the page object.</param>
        public ImportWizard(PageContext context) : base(context) { }

        /// <summary>
        /// Method to click on import button.
        /// </summary>
        public bool ClickImportButton()
        {
            // Any failure to click is reported as false instead of being thrown.
            try
            {
                Click(By.CssSelector("button[data-action='finish']"));
            }
            catch
            {
                return false;
            }

            // The import counts as done only after the loading indicator stops, so callers can
            // read the result at once.
            WaitForLoadingStop();
            return true;
        }

        /// <summary>
        /// Method to click the browse files button
        /// </summary>
        /// <returns></returns>
        public bool ClickBrowseFile()
        {
            // Clicking browse only opens the picker; tests upload files through UploadFile, which
            // writes straight to the file input.
            try
            {
                Click(By.CssSelector("button[data-action='browse']"));
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// provides access to the changeset selector(the one needed when importing .ircf files)
        /// </summary>
        public ChangeSetSelector ChangeSetSelector => CreatePageObject<ChangeSetSelector>();

        /// <summary>
        /// Uploads a file.
        /// </summary>
        /// <param name="path">Path of the file</param>
        /// <returns></returns>
        public bool UploadFile(string path)
        {
            try
            {
                // Sending the path to the file input uploads the file without opening a native
                // file dialog; any wait or send failure returns false.
                WaitFor(By.XPath("//input[@type='file']")).SendKeys(path);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// adds a change set(only used when importing ircf files)
        /// </summary>
        public void AddChangeSet()
        {
            // Clicks the first element found with the changeset class.
            WaitFor(By.CssSelector(".changeset")).Click();
        }
    }
}
