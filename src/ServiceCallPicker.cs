using Torvonix.Core.Business.Controls.PageObjects;
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// This class represents the service call picker page object. 
    /// </summary>
    public class ServiceCallPicker : BasePageObject
    {
        /// <summary>
        /// selector for service call picker
        /// </summary>
        public static string Selector => "torvonix-core-business-controls-servicecallpicker";

        /// <summary>
        /// ColumnView with service areas
        /// </summary>
        readonly ColumnView columnView;

        /// <summary>
        /// Basic constructor for ServiceCallPicker page object.
        /// </summary>
        /// <param name="context">Required. Contains the driver, and all other information necessary; to create the page object.</param>
        public ServiceCallPicker(PageContext context) : base(context)
        {
            // The column view is created once in the constructor and reused for every pick.
            columnView = CreatePageObject<ColumnView>();
        }

        /// <summary>
        /// gets description of the current Service Call picked
        /// </summary>
        /// <returns></returns>
        public string getDescriptionOfServiceCallSelected()
        {
            // Reads the description viewer of the current selection; it is created on every call,
            // not cached.
            PropertyViewer<string> property = CreatePageObject<PropertyViewer<string>>("torvonix-core-business-controls-propertyviewer[details-property='description']");
            return property.Value;
        }

        /// <summary>
        /// picks the service call
        /// </summary>
        /// <param name="areaName">areaName</param>
        /// <param name="serviceCallName">serviceCallName</param>
        /// <returns></returns>
        public bool pickServiceCall(string areaName, string serviceCallName)
        {
            // Column 0 holds areas and column 1 holds service calls; the area must be selected
            // first so its calls are shown.
            if (columnView.SelectRowByLabel(0, areaName)) //select area
            {
                // Only reached after the area was selected; false from either step means no pick
                // was made.
                if (columnView.SelectRowByLabel(1, serviceCallName)) //select service
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
