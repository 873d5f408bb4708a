namespace Torvonix.Core.Business.Controls.PageObjects.Components.WizardCreate
{
    using Torvonix.Core.Business.Controls.PageObjects.Components.WizardCreate.Steps;
    using Torvonix.Core.PageObjects;

    /// <summary>
    /// This is the WizardCreateEntity object.
    /// </summary>
    public class WizardCreate : CreateEditEntity
    {
        /// <summary>
        /// The step details.
        /// </summary>
        private Details stepDetails;

        /// <summary>
        /// The create edit step general data step.
        /// </summary>
        private CreateEditStepGeneralData createEditStepGeneralDataStep;

        /// <summary>
        /// Gets the CSS Selector for the Wizard Create component.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-wizardCreate";
            }
        }

        /// <summary>
        /// Gets the Wizard's Page of Details- Entity Properties and UI Type.
        /// </summary>
        public Details StepDetails
        {
            get
            {
                // Created on first access and reused afterwards.
                if (this.stepDetails == null)
                {
                    this.stepDetails = this.CreatePageObject<Details>();
                }

                return this.stepDetails;
            }
        }

        /// <summary>
        /// Gets the create edit step general data step.
        /// </summary>
        public CreateEditStepGeneralData CreateEditStepGeneralDataStep
        {
            get
            {
                if (this.createEditStepGeneralDataStep == null)
                {
                    // Cached after the first lookup, so a step rebuilt by the page is not found
                    // again by this instance.
                    this.createEditStepGeneralDataStep = this.CreatePageObject<CreateEditStepGeneralData>();
                }

                return this.createEditStepGeneralDataStep;
            }
        }

        /// <summary>
        /// Gets the pageobject of change set selection step.
        /// </summary>
        public ChangeSetSelector ChangeSetSelector
        {
            // Exposes the change set step from the base class under this name.
            get { return this.ChangeSetStepSelector; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WizardCreate"/> class.
        /// </summary>
        /// <param name="context">PageContext parameter.</param>
        public WizardCreate(PageContext context)
            : base(context)
        {
        }
    }
}
