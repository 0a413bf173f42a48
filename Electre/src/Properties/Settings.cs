/*
 * Stores three user-scoped values through ApplicationSettingsBase, all reached through the one
 * shared Default instance.
 */
using System.Configuration;

namespace topsis3.Properties
{
    /// <summary>
    /// User-scoped settings: tbs (activation state), tb2 (the serial) and t_int_save (exports used
    /// in the trial).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps that single instance so access to it is locked.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// An empty default means a fresh install holds no activation marker, so Form1's 4-by-4
        /// limit applies.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string tbs
        {
            get { return (string)this["tbs"]; }
            set { this["tbs"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string tb2
        {
            get { return (string)this["tb2"]; }
            set { this["tb2"] = value; }
        }

        /// <summary>
        /// t_int_save reads as 0 while nothing has been stored.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int t_int_save
        {
            get { return (int)this["t_int_save"]; }
            set { this["t_int_save"] = value; }
        }
    }
}
