using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Component which can render a wizard or a big non-closable dialog
    /// </summary>
    public class CreateEditEntity : BasePageObject
    {
        /// <summary>
        /// The component css selector
        /// </summary>
        public static new string Selector { get { return "torvonix-core-business-controls-createEditEntity"; } }

        // private fields
        private TransactionWizard wizard;
        /// <summary>
        /// At most one of wizard and executionView is set, chosen in SetContent; if neither
        /// component is in the DOM both stay null.
        /// </summary>
        private TransactionExecutionView executionView;

        // public properties
        /// <summary>
        /// Transaction Wizard wrapper only if component is rendered
        /// </summary>
        public TransactionWizard Wizard
        {
            get
            {
                return wizard;
            }
        }

        /// <summary>
        /// Transaction Dialog wrapper only if compoments is rendered
        /// </summary>
        public TransactionExecutionView ExecutionView
        {
            get
            {
                return executionView;
            }
        }

        /// <summary>
        /// Shortcut to get the change set selector. Important: Only enabled when the selector is being displayed
        /// </summary>
        public ChangeSetSelector ChangeSetStepSelector
        {
            get
            {
                // Returns null when the selector is not rendered, so callers must check before
                // use.
                return ElementExistsInDom(By.CssSelector(ChangeSetSelector.Selector)) ? CreatePageObject<ChangeSetSelector>(ChangeSetSelector.Selector) : null;
            }
        }

        /// <summary>
        /// Shortcut to get or set UseAutomaticChangeSet in attributes (Generic.Shared.CreateEntity component in default settings). Important: Only enabled if ChangeSetSelector is not being displayed
        /// </summary>
        public bool AutomaticChangeSet
        {
            get
            {
                // This looks up the editor by data-tag on every access, so it throws if the
                // attribute editor is not rendered, for example while the change set selector step
                // is shown.
                return CreatePageObject<PropertyEditor<bool>>("[data-tag='UseAutomaticChangeSet']").Value;
            }
            set
            {
                CreatePageObject<PropertyEditor<bool>>("[data-tag='UseAutomaticChangeSet']").Value = value;
            }
        }


        /// <summary>
        /// This is the step name given to the wizard as its last create/edit step.
        /// </summary>
        private string ATTRIBUTES_STEP = "attributesSelector";

        // constructor
        /// <summary>
        /// Constructor of CreateEditEntity
        /// </summary>
        /// <param name="context">The page context</param>
        public CreateEditEntity(PageContext context) : base(context)
        {
            SetContent();
        }

        private void SetContent()
        {
            // The wizard is checked first: if both selectors were somehow present, only the wizard
            // is wrapped.
            if (ElementExistsInDom(By.CssSelector(TransactionWizard.Selector)))
            {
                wizard = CreatePageObject<TransactionWizard>(TransactionWizard.Selector);
                wizard.LastCreateEditStep = ATTRIBUTES_STEP;
            }
            else if (ElementExistsInDom(By.CssSelector(TransactionExecutionView.Selector)))
            {
                executionView = CreatePageObject<TransactionExecutionView>(TransactionExecutionView.Selector);
            }
        }
    }
}
