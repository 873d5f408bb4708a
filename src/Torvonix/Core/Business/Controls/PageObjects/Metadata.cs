using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.Controls.PageObjects.Components;

namespace Torvonix.Core.Business.Controls.PageObjects
{
    /// <summary>
    /// A class that represents all metadata for the core controls
    /// </summary>
    public class Metadata
    {
        /// <summary>
        /// The id of the button that represents the comment action
        /// </summary>
        public static readonly string ACTIONBUTTON_COMMENT = "Generic.Comment";

        /// <summary>
        /// The id of the button that represents the change state action
        /// </summary>
        public static readonly string ACTIONBUTTON_CHANGESTATE = "Generic.ChangeState";

        /// <summary>
        /// The id of the button that represents the unterminate action
        /// </summary>
        public static readonly string ACTIONBUTTON_UNTERMINATE = "Generic.Unterminate";

        /// <summary>
        /// The id of the button that represents the terminate action
        /// </summary>
        public static readonly string ACTIONBUTTON_TERMINATE = "Generic.Terminate";

        /// <summary>
        /// The id of the button that represents the create entity action
        /// </summary>
        public static readonly string ACTIONBUTTON_ENTITYCREATE_ID = "Generic.EntityCreate";

        /// <summary>
        /// The id of the button that represents the navigate to silverlight GUI action
        /// </summary>
        public static readonly string ACTIONBUTTON_NAVIGATETOSILVERLIGHTGUI = "Generic.NavigateToSilverlightGUI";

        /// <summary>
        /// The id of the button that represents the refresh action
        /// </summary>
        public static readonly string ACTIONBUTTON_REFRESH_ID = "Generic.Refresh";

        /// <summary>
        /// The id of the button that represents the save action
        /// </summary>
        public static readonly string ACTIONBUTTON_SAVE = "Generic.Save";

        /// <summary>
        /// The id of the button that represents the clear action
        /// </summary>
        public static readonly string ACTIONBUTTON_CLEAR = "Generic.Clear";

        /// <summary>
        /// The id of the button that represents the validate action
        /// </summary>
        public static readonly string ACTIONBUTTON_VALIDATE_ID = "Generic.Validate";

        /// <summary>
        /// The id of the button that represents the import action
        /// </summary>
        public static readonly string ACTIONBUTTON_IMPORT = "Generic.Import";

        /// <summary>
        /// The id of the button that represents the execute action
        /// </summary>
        public static readonly string ACTIONBUTTON_EXECUTE = "Generic.Execute";

        /// <summary>
        /// The id of the button that represents the delete action
        /// </summary>
        public static readonly string ACTIONBUTTON_DELETE = "Generic.Delete";

        /// <summary>
        /// The id of the button that represents the create version action
        /// </summary>
        public static readonly string ACTIONBUTTON_CREATE_VERSION = "Generic.NewVersion";

        /// <summary>
        /// The id of the button that represents the edit action
        /// </summary>
        public static readonly string ACTIONBUTTON_EDIT = "Generic.Edit";

        /// <summary>
        /// The id of the button that represents the attachments add action
        /// </summary>
        public static readonly string ACTIONBUTTON_ATTACHEMENTS_ADD = "Generic.Attachments.Add";

        /// <summary>
        /// The id of the button that represents the attachments edit action
        /// </summary>
        public static readonly string ACTIONBUTTON_ATTACHEMENTS_EDIT = "Generic.Attachments.Edit";
 
        /// <summary>
        /// The id of the button that represents the attachments delete action
        /// </summary>
        public static readonly string ACTIONBUTTON_ATTACHEMENTS_DELETE = "Generic.Attachments.Delete";

        /// <summary>
        /// The id of the button that represents the attachments open action
        /// </summary>
        public static readonly string ACTIONBUTTON_ATTACHEMENTS_OPEN = "Generic.Attachments.Open";

        /// <summary>
        /// The id of the button that represents the attachments view action
        /// </summary>
        public static readonly string ACTIONBUTTON_ATTACHEMENTS_VIEW = "Generic.Attachments.View";

        /// <summary>
        /// The id of the button that represents the attachments download action
        /// </summary>
        public static readonly string ACTIONBUTTON_ATTACHEMENTS_DOWNLOAD = "Generic.Attachments.Download";

        /// <summary>
        /// The id of the button that represents the set effective action
        /// </summary>
        public static readonly string ACTIONBUTTON_SET_EFFECTIVE = "Generic.SetEffective";

        /// <summary>
        /// The id of the button that represents the settings action
        /// </summary>
        public static readonly string ACTIONBUTTON_SETTINGS = "Generic.Settings";

        /// <summary>
        /// The id of the button that represents the undo action
        /// </summary>
        public static readonly string ACTIONBUTTON_UNDO = "Generic.Undo";

        /// <summary>
        /// The id of the button that represents the redo action
        /// </summary>
        public static readonly string ACTIONBUTTON_REDO = "Generic.Redo";

        /// <summary>
        /// The id of the button that represents the print action
        /// </summary>
        public static readonly string ACTIONBUTTON_PRINT = "Generic.Print";

        /// <summary>
        /// The id of the button that represents the clone action
        /// </summary>
        public static readonly string ACTIONBUTTON_CLONE = "Generic.Clone";

        /// <summary>
        /// The id of the button that represents the import object action
        /// </summary>
        public static readonly string ACTIONBUTTON_IMPORTOBJECT = "System.Import";

        /// <summary>
        /// The id of the button that represents the export object action
        /// </summary>
        public static readonly string ACTIONBUTTON_EXPORTOBJECT = "Generic.Export";

        /// <summary>
        /// The id of the button that represents the edit relations action
        /// </summary>
        public static readonly string ACTIONBUTTON_EDITRELATIONS = "Generic.Relations.Edit";

        /// <summary>
        /// The id of the button that represents the group layout personalization action
        /// </summary>
        public static readonly string ACTIONBUTTONGROUP_LAYOUT_PERSONALIZATION = "Generic.LayoutPersonalization.Group";
        /// <summary>
        /// The id of the button that represents the layout personalization action
        /// </summary>
        public static readonly string ACTIONBUTTON_LAYOUT_PERSONALIZATION_SAVE = "Generic.LayoutPersonalization.Save";
        /// <summary>
        /// The id of the button that represents the layout personalization reset action. These ids
        /// must match the button ids rendered by the client exactly; renaming one breaks every test
        /// that looks it up. The import object id uses the "System." prefix, unlike the others.
        /// </summary>
        public static readonly string ACTIONBUTTON_LAYOUT_PERSONALIZATION_RESET = "Generic.LayoutPersonalization.Reset";

        /// <summary>
        /// The margin of the window
        /// </summary>
        public static readonly uint BROWSER_WINDOW_MARGIN = 25;
    }
}
