using Torvonix.Foundation.BusinessObjects;
using Torvonix.Foundation.Common.Base;
using System;
using OpenQA.Selenium;
using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Class representing the EntityBasicInfo
    /// </summary>
    public class EntityBasicInfo<T> : BasePageObject where T : Entity
    {
        /// <summary>
        /// Gets the Navigation control.
        /// </summary>
        public Navigation<T> Navigation { get; set; }

        /// <summary>
        /// Gets the EntityPopOverInfo control.
        /// </summary>
        public EntityPopOverInfo EntityPopOverInfo { get; set; }

        /// <summary>
        /// Optional universal state for the entity.
        /// </summary>
        public UniversalState UniversalState => CreatePageObject<EntityPropertyViewer<UniversalState>>(EntityPropertyViewer<UniversalState>.GenerateSelectorForPropertyName("UniversalState")).Value;

        /// <summary>
        /// Name of the entity.
        /// </summary>
        public string Name => CreatePageObject<EntityPropertyViewer<string>>(EntityPropertyViewer<String>.GenerateSelectorForPropertyName("Name")).Value;

        /// <summary>
        /// Type of the entity.
        /// </summary>
        public string Type => CreatePageObject<EntityPropertyViewer<Torvonix.Foundation.BusinessObjects.LookupTableValue>>(EntityPropertyViewer<Torvonix.Foundation.BusinessObjects.LookupTableValue>.GenerateSelectorForPropertyName("Type")).Value.Value;

        /// <summary>
        /// Creating the viewer fails when the property is not rendered.
        /// </summary>
        public string SystemState => CreatePageObject<EntityPropertyViewer<string>>(EntityPropertyViewer<string>.GenerateSelectorForPropertyName("SystemState")).Value;

        public string Description => CreatePageObject<EntityPropertyViewer<string>>(EntityPropertyViewer<string>.GenerateSelectorForPropertyName("Description")).Value;

        public string CurrentMainState
        {
            get
            {
                // Use CurrentMainStateExists first when the state may be missing, since creating
                // the viewer needs the element.
                return CreatePageObject<EntityPropertyViewer<string>>(EntityPropertyViewer<string>.GenerateSelectorForPropertyName("CurrentMainState"))?.Value;
            }
        }
        /// <summary>
        /// Checks presence without creating a viewer.
        /// </summary>
        public bool CurrentMainStateExists => ElementExistsInDom(By.CssSelector(EntityPropertyViewer<string>.GenerateSelectorForPropertyName("CurrentMainState")));

        /// <summary>
        /// EntityBasicInfo custom element name
        /// </summary>
        public static string Selector => "torvonix-core-business-controls-entityBasicInfo";

        /// <summary>
        /// Basic constructor for EntityBasicInfo
        /// </summary>
        /// <param name="context">Required. Contains the driver, and all other information necessary; to create the page object.</param>
        public EntityBasicInfo(PageContext context) : base(context)
        {
            // Both child controls are created once, when this object is built.
            Navigation = CreatePageObject<Navigation<T>>();
            EntityPopOverInfo = CreatePageObject<EntityPopOverInfo>();            
        }
    }
}
