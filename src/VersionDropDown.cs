/*
 * Reads an entity's version drop-down. Name, version number and universal state come from
 * attributes of its header elements, while counting and selecting versions goes through an inner
 * DropDown.
 */
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.Common.Base;
using OpenQA.Selenium;
using System;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    public class VersionDropDown : BasePageObject
    {
        #region Public Properties
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-versionDropdown";
            }
        }
        #endregion

        #region Private Properties
        /// <summary>
        /// Creates a new DropDown page object on every access, so each call locates the element
        /// again.
        /// </summary>
        private DropDown dropdown
        {
            get
            {
                return CreatePageObject<DropDown>();
            }
        }

        #endregion

        #region Constructors
        public VersionDropDown(PageContext context) : base(context) { }
        #endregion
        
        #region Public Methods

        public string Name
        {
            get
            {
                return WaitFor(By.CssSelector("div.entity-name")).GetAttribute("full-name");
            }
        }

        public int Version
        {
            get
            {
                // Dots are stripped before parsing, so a version attribute of 3.1 reads as 31.
                return Int32.Parse(WaitFor(By.CssSelector("div.entity-name")).GetAttribute("version").Replace(".", ""));
            }
        }

        public UniversalState UniversalState
        {
            get
            {
                // The universal-state-id attribute is parsed as an integer and cast to
                // UniversalState without checking that it names a member.
                return (UniversalState)Int32.Parse((WaitFor(By.CssSelector("div.entity-universal-state"))).GetAttribute("universal-state-id"));
            }
        }

        public int NumberOfAvailableVersions
        {
            get
            {
                return dropdown.NumberOfOptions;
            }
        }

        public void SelectByIndex(int index)
        {
            dropdown.Select(index);
        }

        public void SelectByName(string name, int version = -1)
        {
            // With a version of 0 or more, both the full-name and the dotless version must match,
            // so the number has the form that Version returns; the default -1 matches by name
            // alone. The name passes through EscapeXPathText before it goes into the expression.
            if (version > -1)
            {
                dropdown.Select(By.XPath(string.Format(".//ul[contains(@class, 'dropdown-menu')]/div/li/*/div[@full-name={0} and translate(@version, '.', '')={1}]", EscapeXPathText(name), version)));
            }
            else
            {
                dropdown.Select(By.XPath(string.Format(".//ul[contains(@class, 'dropdown-menu')]/div/li/*/div[@full-name={0}]", EscapeXPathText(name))));
            }
        }
        
        #endregion
    }
}
