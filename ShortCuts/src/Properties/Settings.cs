// The settings of ShortCuts: where the shortcut files of the forms are kept.
using System.Configuration;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ValvoTo.Tests")]

namespace ShortCuts.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>The folder of the forms' shortcut files; a relative one lies under the program's folder.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("ShortCuts")]
        public string ShortCutXMLDirectory
        {
            get { return (string)this["ShortCutXMLDirectory"]; }
            set { this["ShortCutXMLDirectory"] = value; }
        }
    }
}
