namespace ConsoleUI_CS.Properties
{
    
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        
        private static Settings defaultInstance = new Settings();
        
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long AnzahlAufrufDiesesNutzers
        {
            get
            {
                return ((long)(this["AnzahlAufrufDiesesNutzers"]));
            }
            set
            {
                this["AnzahlAufrufDiesesNutzers"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long AnzahlProgrammAufrufe
        {
            get
            {
                return ((long)(this["AnzahlProgrammAufrufe"]));
            }
            set
            {
                this["AnzahlProgrammAufrufe"] = value;
            }
        }
    }
}
