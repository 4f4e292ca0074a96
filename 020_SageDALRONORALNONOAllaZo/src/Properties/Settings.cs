/*
 * Exposes application-scoped settings that hold the addresses of two web services, one for
 * transaction processing and one for reporting. A single shared instance is reached through
 * Default, and each address property reads its value by name from the settings store. If the
 * configuration file supplies no value, the value from the DefaultSettingValue attribute is used.
 */
namespace Sage.DALRONO.RALNONO.AllaZo.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0" +
        ".0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that threads sharing this one object can read
        /// settings safely.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Callers use this property instead of constructing Settings, so every reader sees the
        /// same loaded values.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://payments.example/web_services/vterm_extensions/transaction_processing.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Sage_DALRONO_RALNONO_AllaZo_TransactionProcessing_TRANSACTION_PROCESSING {
            // Application-scoped settings are read-only at runtime, so this property has a getter
            // and no setter.
            get {
                return ((string)(this["Sage_DALRONO_RALNONO_AllaZo_TransactionProcessing_TRANSACTION_PROCESSING"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://payments.example/web_services/vterm_extensions/reporting.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Sage_DALRONO_RALNONO_AllaZo_TransactionReporting_VTERM_REPORTING {
            // The key passed to the indexer must match the property name, or the lookup will not
            // find the stored value.
            get {
                return ((string)(this["Sage_DALRONO_RALNONO_AllaZo_TransactionReporting_VTERM_REPORTING"]));
            }
        }
    }
}
