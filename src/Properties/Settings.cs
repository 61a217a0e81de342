/*
 * Keeps the source folder, the destination folder and the auto-end flag for each user through
 * ApplicationSettingsBase. Every property reads and writes the base indexer under a key equal to
 * its own name, and the defaults are empty paths and False.
 */
namespace RollPicture.Properties
{
    using System.Configuration;

    /// <summary>
    /// The folders and the auto-end choice, kept per user in user.config between runs.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the one shared instance so that reads and writes from several threads
        /// are serialized; Default hands out that wrapped object.
        /// </summary>
        private static Settings defaultInstance = (Settings)ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SrcText
        {
            get { return (string)this["SrcText"]; }
            set { this["SrcText"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DesText
        {
            get { return (string)this["DesText"]; }
            set { this["DesText"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool AutoEndCheck
        {
            get { return (bool)this["AutoEndCheck"]; }
            set { this["AutoEndCheck"] = value; }
        }
    }
}
