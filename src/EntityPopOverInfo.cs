/*
 * Wraps an entity's info popover. It finds the PopOverInfo child under its own root and, while
 * that popover is open, builds five property viewers from the popover body: id, creator, creation
 * time, modifier and modification time. Click toggles the popover, waits for the open state to
 * flip, and then either rebuilds the viewers or unregisters and clears them. Each viewer built is
 * added to the Content lists of both PopOverInfo and its PopOver, and closing removes it from
 * both, so those lists follow the open state.
 */
using System;
using System.Collections.Generic;
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium.Support.UI;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    public class EntityPopOverInfo : BasePageObject
    {
        #region Private Members

        /// <summary>
        /// Each selector limits a property viewer to the popover content by its data-id; for "id"
        /// it yields div.popover-content
        /// torvonix-core-business-controls-propertyviewer[data-id="id"].
        /// </summary>
        private readonly string POP_VIEWER_ID_CSS_SELECTOR = CreateSelectorForPropertyViewer("id");
        private readonly string POP_VIEWER_CREATED_BY_CSS_SELECTOR = CreateSelectorForPropertyViewer("createdBy");
        private readonly string POP_VIEWER_CREATED_ON_CSS_SELECTOR = CreateSelectorForPropertyViewer("createdOn");
        private readonly string POP_VIEWER_MODIFIED_BY_CSS_SELECTOR = CreateSelectorForPropertyViewer("modifiedBy");
        private readonly string POP_VIEWER_MODIFIED_ON_CSS_SELECTOR = CreateSelectorForPropertyViewer("modifiedOn");

        #endregion

        #region Public Properties

        public PopOverInfo PopOverInfo { get; private set; }
        /// <summary>
        /// These five viewers stay null while the popover is closed, both after construction and
        /// after a closing Click.
        /// </summary>
        public PropertyViewer<long> Id { get; protected set; }
        public PropertyViewer<string> CreatedBy { get; protected set; }
        public PropertyViewer<DateTime> CreatedOn { get; protected set; }
        public PropertyViewer<string> ModifiedBy { get; protected set; }
        public PropertyViewer<DateTime> ModifiedOn { get; protected set; }

        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-entityPopOverInfo";
            }
        }

        #endregion

        #region Constructors
        public EntityPopOverInfo(PageContext context) : base(context)
        {
            PopOverInfo = base.CreatePageObject<PopOverInfo>(PopOverInfo.Selector, context: this.RootElement);

            // The viewers are built here only when the popover is already open, so a closed
            // popover leaves them null until Click opens it.
            if (PopOverInfo.IsPopOverOpen)
            {
                this.CreateInternalPageObjects();
            }
        }
        #endregion

        #region Public Methods
        public void Click()
        {
            var oldOpenStatus = PopOverInfo.IsPopOverOpen;
            Click(RootElement);
            // Waits up to DefaultTimeout until the open state differs from the one read before the
            // click; WebDriverWait throws a timeout exception if it never changes, and then
            // neither branch below runs.
            new WebDriverWait(Driver, DefaultTimeout).Until(driver =>
            {
                return PopOverInfo.IsPopOverOpen != oldOpenStatus;
            });

            // Opening again calls CreateInternalPageObjects, which adds fresh viewers to the
            // lists; the closing branch below took the old ones out, so the lists don't keep stale
            // entries.
            if (PopOverInfo.IsPopOverOpen)
            {

                this.CreateInternalPageObjects();
            }
            else
            {
                // Removed from both content lists before the references are cleared; once they are
                // nulled they can no longer be found to remove.
                this.PopOverInfo.Content.Remove(this.Id);
                this.PopOverInfo.Content.Remove(this.CreatedBy);
                this.PopOverInfo.Content.Remove(this.CreatedOn);
                this.PopOverInfo.Content.Remove(this.ModifiedBy);
                this.PopOverInfo.Content.Remove(this.ModifiedOn);
                this.PopOverInfo.PopOver.Content.Remove(this.Id);
                this.PopOverInfo.PopOver.Content.Remove(this.CreatedBy);
                this.PopOverInfo.PopOver.Content.Remove(this.CreatedOn);
                this.PopOverInfo.PopOver.Content.Remove(this.ModifiedBy);
                this.PopOverInfo.PopOver.Content.Remove(this.ModifiedOn);

                this.Id = null;
                this.CreatedBy = null;
                this.CreatedOn = null;
                this.ModifiedBy = null;
                this.ModifiedOn = null;
            }
        }
        #endregion

        #region Private Methods
        private static string CreateSelectorForPropertyViewer(string dataId)
        {
            return "div.popover-content " + PropertyViewer<object>.Selector + "[data-id=\"" + dataId + "\"]";
        }

        private void CreateInternalPageObjects()
        {
            // All five lookups run inside the popover body rather than under this component's
            // root.
            var popoverBody = PopOverInfo.PopOver.Body;
            this.Id = CreatePageObject<PropertyViewer<long>>(POP_VIEWER_ID_CSS_SELECTOR, context: popoverBody);
            this.CreatedBy = CreatePageObject<PropertyViewer<string>>(POP_VIEWER_CREATED_BY_CSS_SELECTOR, context: popoverBody);
            this.CreatedOn = CreatePageObject<PropertyViewer<DateTime>>(POP_VIEWER_CREATED_ON_CSS_SELECTOR, context: popoverBody);
            this.ModifiedBy = CreatePageObject<PropertyViewer<string>>(POP_VIEWER_MODIFIED_BY_CSS_SELECTOR, context: popoverBody);
            this.ModifiedOn = CreatePageObject<PropertyViewer<DateTime>>(POP_VIEWER_MODIFIED_ON_CSS_SELECTOR, context: popoverBody);

            List<BasePageObject> popoverContent = new List<BasePageObject>()
            {
                this.Id,
                this.CreatedBy,
                this.CreatedOn,
                this.ModifiedBy,
                this.ModifiedOn
            };

            foreach (var content in popoverContent)
            {
                PopOverInfo.Content.Add(content);
                PopOverInfo.PopOver.Content.Add(content);
            }
        }
        #endregion
    }
}
