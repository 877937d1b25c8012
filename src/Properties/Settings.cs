/*
 * Holds application-scoped settings; PageViewText is a format string whose {0} takes the page view
 * name.
 */
using System.Configuration;

namespace AttachFile.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = new Settings();

        [ApplicationScopedSetting]
        [DefaultSettingValue("onclick=\"javascript:urchinTracker('{0}');\"")]
        public string PageViewText => (string)this["PageViewText"];
    }
}
