using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using Torvonix.Foundation.Common.Base;
using Torvonix.Foundation.Security;
using OpenQA.Selenium;
using System.Linq;
using static Torvonix.Core.Business.Controls.PageObjects.Components.BusinessComboBox;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Class representing the roles combobox
    /// </summary>
    public class RolesComboBox : BasePageObject, IInput<Role>
    {
        /// <summary>
        /// roles combo box custom element name
        /// </summary>
        public static string Selector => "torvonix-core-business-controls-rolescombobox";
        /// <summary>
        /// The same token name is used to build RoleToken below.
        /// </summary>
        public const string roles_token_name = "@My Roles";
        /// <summary>
        /// Id is zero and Name is the token text, so assigning this to Value selects the token
        /// entry by name.
        /// </summary>
        public static Role RoleToken = new Role() { Id = 0, Name = roles_token_name };

        /// <summary>
        /// Underlying website contains two comboboxes special for roles (one for managed roles and one for those that are not managed), so this provides access to both of them
        /// </summary>
        public BusinessComboBox BusinessComboBox
        {
            get
            {
                // The inner combobox is created once and reused, so its constructor wait for data
                // runs only on first access.
                if (businessComboBox == null)
                {
                    businessComboBox = CreatePageObject<BusinessComboBox>(PageObjects.Components.BusinessComboBox.Selector, RootElement);
                }

                return businessComboBox;
            }

        }
        private BusinessComboBox businessComboBox;
        /// <summary>
        ///     Value of this component, returns the Role's Name since it is what is displayed inside the combobox.
        /// </summary>
        public Role Value
        {
            get
            {
                // Only Name is filled from the displayed text; Id and every other field keep their
                // defaults.
                var role = new Role();
                role.Name = BusinessComboBox.SelectedValue;
                return role;
            }
            set
            {
                // Selection goes by name only, so a null value throws here and the role's Id is
                // ignored.
                BusinessComboBox.Select(value.Name);
            }
        }

        /// <summary>
        /// Basic constructor for the roles combo box page object.
        /// </summary>
        /// <param name="context">Required. Contains the driver, and all other information necessary; to create the page object.</param>
        public RolesComboBox(PageContext context) : base(context) { }
    }
}
