namespace OneTouch.Properties {
    using System.Configuration;

    /// <summary>The one-touch window's user settings: the notify sound file (in the program folder), sound on/off, pop-up on/off.</summary>
    internal sealed partial class Settings : ApplicationSettingsBase {

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string NotifyFileName {
            get { return ((string)(this["NotifyFileName"])); }
            set { this["NotifyFileName"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool IsNotyfy {
            get { return ((bool)(this["IsNotyfy"])); }
            set { this["IsNotyfy"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool ShowPopup {
            get { return ((bool)(this["ShowPopup"])); }
            set { this["ShowPopup"] = value; }
        }
    }
}
