using System;
using System.Configuration;

namespace TestPlan.Properties
{
    /// <summary>
    /// Application settings; the connection string takes the database file's path as {0}.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Data Source={0};Version=3")]
        public String KTPConnectionString
        {
            get { return (String)this["KTPConnectionString"]; }
        }
    }
}
