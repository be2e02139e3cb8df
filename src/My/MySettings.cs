/*
 * Holds the program's settings, read through one shared, synchronized instance. These settings are
 * the URLs for the version check, the setup executable, the ExtendAero library and the installer
 * ISO, plus a user-scoped activation key. Each property reads the indexer by name, so the names
 * must match the setting keys.
 */
using System.Configuration;

namespace RWOS2_Setup.My
{
    internal sealed class MySettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that concurrent access goes through a lock.
        /// </summary>
        internal static MySettings Default { get; } = (MySettings)Synchronized(new MySettings());

        // No default value: no key is stored with the program.
        [UserScopedSetting()]
        public string ActivatedKey => (string)this["ActivatedKey"];

        /// <summary>
        /// Application-scoped values are read-only through these properties. The tests still
        /// replace them in memory through the indexer.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("https://updates.example/raw/version.txt")]
        public string VersionUrl => (string)this["VersionUrl"];

        [ApplicationScopedSetting()]
        [DefaultSettingValue("https://cdn.example/RWOS2%20Setup/RWOS2%20Setup.exe")]
        public string SetupUrl => (string)this["SetupUrl"];

        [ApplicationScopedSetting()]
        [DefaultSettingValue("https://files.example/ExtendAero.dll")]
        public string ExtendAeroUrl => (string)this["ExtendAeroUrl"];

        /// <summary>
        /// Form4 downloads from this address when "Make Media" is chosen.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("https://downloads.example/installer/RWOS2+Installer.iso")]
        public string IsoUrl => (string)this["IsoUrl"];
    }
}
