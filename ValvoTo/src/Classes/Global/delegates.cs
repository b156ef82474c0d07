/*
 * Defines a callback that names which global settings field changed through the nested enum.
 */
namespace ValvoTo.Classes.Global
{
    public delegate void GlobalSettingsChangedEventHandler(GlobalSettingsClass.GlobalSettingsFields globalSettingsField);
}
