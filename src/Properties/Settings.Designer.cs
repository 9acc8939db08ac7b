namespace Evade.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "" +
        "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Human")]
        public global::Evade.PlayerType PlayerOneType {
            get {
                return ((global::Evade.PlayerType)(this["PlayerOneType"]));
            }
            set {
                this["PlayerOneType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public global::Evade.PlayerLevel PlayerOneLevel {
            get {
                return ((global::Evade.PlayerLevel)(this["PlayerOneLevel"]));
            }
            set {
                this["PlayerOneLevel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PC")]
        public global::Evade.PlayerType PlayerTwoType {
            get {
                return ((global::Evade.PlayerType)(this["PlayerTwoType"]));
            }
            set {
                this["PlayerTwoType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public global::Evade.PlayerLevel PlayerTwoLevel {
            get {
                return ((global::Evade.PlayerLevel)(this["PlayerTwoLevel"]));
            }
            set {
                this["PlayerTwoLevel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowPossibleStrokes {
            get {
                return ((bool)(this["ShowPossibleStrokes"]));
            }
            set {
                this["ShowPossibleStrokes"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowPlayersSettings {
            get {
                return ((bool)(this["ShowPlayersSettings"]));
            }
            set {
                this["ShowPlayersSettings"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("750")]
        public int ReplayInterval {
            get {
                return ((int)(this["ReplayInterval"]));
            }
            set {
                this["ReplayInterval"] = value;
            }
        }
    }
}
