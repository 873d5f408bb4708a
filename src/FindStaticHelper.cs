/*
 * Holds the public query parameter name constant for the FindStatic input.
 */
using Torvonix.Foundation.Common.Base;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    public class FindStaticHelper
    {
        public const string QUERY_PARAMETER_NAME = "FindStatic_Input";
    }
}
