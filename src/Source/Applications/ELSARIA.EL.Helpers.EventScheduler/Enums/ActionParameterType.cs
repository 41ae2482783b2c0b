/*
 * Tells the settings dialog which editor a parameter gets: plain text, masked text, multi-line
 * text, folder browser or file browser.
 */
namespace ELSARIA.EasyList.General.Enums {
    /// <summary>
    /// How a parameter of an action is edited
    /// </summary>
    public enum ActionParameterType {
        TextActionParameter,
        PasswordActionParameter,
        MultiLineActionParameter,
        BrowseForFolderActionParameter,
        BrowseForFileActionParameter
    }
}
