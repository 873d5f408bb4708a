using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents the create/edit entity step of creating a new entity
    /// </summary>
    public class CreateEditStepGeneralData : BasePageObject
    {
        /// <summary>
        /// The component css selector
        /// </summary>
        public static new string Selector { get { return "torvonix-core-business-controls-createeditentity"; } }

        // CONSTRUCTORS
        /// <summary>
        /// Constructor of CreateEditStepGeneralData
        /// </summary>
        /// <param name="context">The page context</param>
        public CreateEditStepGeneralData(PageContext context) : base(context)
        {

        }

        // PUBLIC PROPERTIES
        /// <summary>
        /// Gets the Details component
        /// </summary>
        public CreateEditStepGeneralDataDetails.CreateEditStepGeneralDataDetails Details { get { return CreatePageObject<CreateEditStepGeneralDataDetails.CreateEditStepGeneralDataDetails>(); } }
    }
}
