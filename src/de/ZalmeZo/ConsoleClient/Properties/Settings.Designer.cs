namespace de.ZalmeZo.ConsoleClient.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long AnzahlAufrufDiesesBenutzers {
            get {
                return ((long)(this["AnzahlAufrufDiesesBenutzers"]));
            }
            set {
                this["AnzahlAufrufDiesesBenutzers"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long AnzahlProgrammAufrufe {
            get {
                return ((long)(this["AnzahlProgrammAufrufe"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.\\sqlexpress;AttachDbFilename=E:\\N2C\\WorldWideWings\\Datenbanken\\WorldWide" +
            "Wings.mdf;Integrated Security=True;Connect Timeout=30;User Instance=True")]
        public string WorldWideWingsConnectionString {
            get {
                return ((string)(this["WorldWideWingsConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8888/WebUI_CSVB/Webservice/WWWingsFlugplanService.asmx")]
        public string ConsoleUI_CS_WWWingsWebservice2_WorldWideWings_x0020_Flugplan_Webservice {
            get {
                return ((string)(this["ConsoleUI_CS_WWWingsWebservice2_WorldWideWings_x0020_Flugplan_Webservice"]));
            }
        }
    }
}
