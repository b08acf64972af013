namespace BioLogViewer.Properties
{
    /// <summary>
    /// The user settings: kept per user by the settings provider and written by Save().
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool ShowUnitsInReportsCells
        {
            get { return (bool)this["ShowUnitsInReportsCells"]; }
            set { this["ShowUnitsInReportsCells"] = value; }
        }

        /// <summary>
        /// The Status Reports grid's column display indexes, separated by ';'.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string StatRepColumnsOrder
        {
            get { return (string)this["StatRepColumnsOrder"]; }
            set { this["StatRepColumnsOrder"] = value; }
        }
    }
}
