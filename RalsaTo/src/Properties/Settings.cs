/*
 * Exposes two user-scoped strings through one shared, synchronized instance. Values are read and
 * written through the base class indexer, and changes stay in memory until Save is called on that
 * instance.
 */
namespace RalsaTo.Properties
{
    /// <summary>
    /// The add-in's user settings: the novaPDF licence the PDF export registers with, shipped empty.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that access from several threads is serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// User scope means each user gets a separately stored value, and a setting that has never
        /// been saved reads as its default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string novaPDFCompany
        {
            get { return ((string)(this["novaPDFCompany"])); }
            set { this["novaPDFCompany"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string novaPDFKey
        {
            get { return ((string)(this["novaPDFKey"])); }
            set { this["novaPDFKey"] = value; }
        }
    }
}
