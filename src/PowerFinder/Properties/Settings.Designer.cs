namespace PowerFinder.Properties
{


    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strKlientNazwa
        {
            get
            {
                return ((string)(this["strKlientNazwa"]));
            }
            set
            {
                this["strKlientNazwa"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strKlientUlica
        {
            get
            {
                return ((string)(this["strKlientUlica"]));
            }
            set
            {
                this["strKlientUlica"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strKlientKod
        {
            get
            {
                return ((string)(this["strKlientKod"]));
            }
            set
            {
                this["strKlientKod"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strKlientMiasto
        {
            get
            {
                return ((string)(this["strKlientMiasto"]));
            }
            set
            {
                this["strKlientMiasto"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strKlientEmail
        {
            get
            {
                return ((string)(this["strKlientEmail"]));
            }
            set
            {
                this["strKlientEmail"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strKontakt
        {
            get
            {
                return ((string)(this["strKontakt"]));
            }
            set
            {
                this["strKontakt"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strKontaktTel
        {
            get
            {
                return ((string)(this["strKontaktTel"]));
            }
            set
            {
                this["strKontaktTel"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://shop.example")]
        public string BaseURI
        {
            get
            {
                return ((string)(this["BaseURI"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("/PowerFinder/pfdias.php?kod={0}&k={1}&t={2}")]
        public string ApiURI
        {
            get
            {
                return ((string)(this["ApiURI"]));
            }
        }
    }
}
