/*
 * Models an entity detail page whose content is split into collapsible sections. The constructor
 * waits for loading to finish. It builds BasePage and Sections only if the base page element
 * appears within five seconds, then collects any result messages found directly under the root.
 * Each section property expands its section through Sections before creating a new page object for
 * it, so every read goes to the live page and needs Sections to have been set.
 */
using System;
using System.Collections.Generic;
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Page object model for EntityPage
    /// </summary>
    public class EntityPage<T> : BasePageObject where T : Foundation.BusinessObjects.Entity
    {
        public static string Selector => "torvonix-core-business-controls-entitypage";
        public BasePage BasePage { get; private set; }
        public PageSections Sections { get; private set; }
        public EntityBasicInfo<T> BasicInformation
        {
            get
            {
                Sections.GetSection("pageSectionDetails").Expand();
                return CreatePageObject<EntityBasicInfo<T>>();
            }
        }
        public EntityAttributes<T> Attributes
        {
            get
            {
                Sections.GetSection("pageSectionAttributes").Expand();
                return CreatePageObject<EntityAttributes<T>>();
            }
        }

        public EntityAttachments<T> Attachments
        {
            get
            {
                Sections.GetSection("pageSectionAttachments").Expand();
                return CreatePageObject<EntityAttachments<T>>();
            }
        }

        public EntityHistory History
        {
            get
            {
                Sections.GetSection("pageSectionHistory").Expand();
                return CreatePageObject<EntityHistory>();
            }
        }

        public EntityRelations Relations
        {
            get
            {
                Sections.GetSection("pageSectionRelations").Expand();
                return CreatePageObject<EntityRelations>();
            }
        }

        public EntityWhereUsed WhereUsed
        {
            get
            {
                Sections.GetSection("pageSectionWhereUsed").Expand();
                return CreatePageObject<EntityWhereUsed>();
            }
        }

        /// <summary>
        /// Filled once in the constructor, and left empty when no result message element appears
        /// within five seconds.
        /// </summary>
        public readonly IList<ResultMessage> ResultMessages;

        /// <summary>
        /// Action-bar button identifiers, written in the same dotted form as the key
        /// OpenEditAttributes passes to ActionBar.Buttons.
        /// </summary>
        public static readonly string REFRESH_BUTTON_ID = "Generic.Refresh";
        public static readonly string COMMENT_BUTTON_ID = "Generic.Comment";
        public static readonly string CLONE_BUTTON_ID = "Generic.Clone";
        public static readonly string CREATE_VERSION_BUTTON_ID = "Generic.NewVersion";
        public static readonly string SET_EFFECTIVE_BUTTON_ID = "Generic.SetEffective";
        public static readonly string EDIT_BUTTON_ID = "Generic.Edit";

        public EntityPage(PageContext context) : base(context)
        {
            ResultMessages = new List<ResultMessage>();
            WaitForLoadingStop();
            // When the base page element is not found, BasePage and Sections stay null, so the
            // section properties and OpenEditAttributes cannot be used.
            if (ElementExistsInDom(RootElement, By.CssSelector(BasePage.Selector), TimeSpan.FromSeconds(5)))
            {
                BasePage = CreatePageObject<BasePage>();
                Sections = CreatePageObject<PageSections>();
            }

            if (!ElementExistsInDom(RootElement, By.XPath($"./{ResultMessage.Selector}"), TimeSpan.FromSeconds(5)))
            {
                return;
            }

            // The relative XPath matches only direct children of the root, so nested result
            // messages are not collected.
            var resultMessages = RootElement.FindElements(By.XPath($"./{ResultMessage.Selector}"));

            for (var i = 0; i < resultMessages.Count; i++)
            {
                // The index i picks the i-th match of the same XPath, giving one page object per
                // message; three matches give objects at indices 0, 1 and 2.
                ResultMessages.Add(CreatePageObject<ResultMessage>(By.XPath($"./{ResultMessage.Selector}"), RootElement, null, WaitMode.Auto, i));
            }
        }

        public void OpenEditAttributes()
        {
            // The section is expanded first so that the edit action bar inside it is rendered
            // before it is looked up.
            Sections.GetSection("pageSectionAttributes").Expand();

            var actionBar = CreatePageObject<ActionBar>("[actionBar-id='editAttributesActionBar']");
            actionBar.Buttons["Generic.Attributes.Edit"].Click();
        }
    }
}
