using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Entity Attributes component
    /// </summary>
    public class EntityAttributes<T> : BasePageObject where T : Entity
    {
        /// <summary>
        /// CSS selector
        /// </summary>
        public static new string Selector { get { return "torvonix-core-business-controls-entityAttributes"; } }

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="context">The page context</param>
        public EntityAttributes(PageContext context) : base(context)
        {

        }

        /// <summary>
        /// Gets the value of the attribute with the given name
        /// </summary>
        public string GetPropertyValue(string name)
        {
            // The attribute is located by property name and read as text, whatever the attribute's
            // underlying type.
            return CreatePageObject<EntityPropertyViewer<string>>(EntityPropertyViewer<string>.GenerateSelectorForPropertyName(name)).Value;           
        }
    }
}
