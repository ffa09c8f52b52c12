namespace PelriNix.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("http://services01.example/WSNAC/GlobalPosition.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string PelriNix_WsGp_GlobalPosition {
            get {
                return ((string)(this["PelriNix_WsGp_GlobalPosition"]));
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("http://services01.example/WSNAC/anagrafica.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string PelriNix_WsAnag_Anagrafica {
            get {
                return ((string)(this["PelriNix_WsAnag_Anagrafica"]));
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("http://services01.example/WSNAC/profilazione.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string PelriNix_WSprof_Profilazione {
            get {
                return ((string)(this["PelriNix_WSprof_Profilazione"]));
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("https://contracts.example:443/esposizioneContrattiWebServices/service" +
            "s/EltaraOnLineWSSession")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string PelriNix_wsRol_EltaraOnLineWSSessionService {
            get {
                return ((string)(this["PelriNix_wsRol_EltaraOnLineWSSessionService"]));
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("http://services02.example/wssei/adeguatezza.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string PelriNix_Ageguatezza_Adeguatezza {
            get {
                return ((string)(this["PelriNix_Ageguatezza_Adeguatezza"]));
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("http://services02.example/WSNAC/ricercacliente.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string PelriNix_WsRicCli_RicercaCliente {
            get {
                return ((string)(this["PelriNix_WsRicCli_RicercaCliente"]));
            }
        }
    }
}
