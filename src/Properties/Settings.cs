using System.Configuration;

namespace ALTENIX.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono's settings provider writes a setting still at its default as an empty value, so
        /// the next start would read the connection settings as empty. Before each save every
        /// value is set to itself, which makes the provider write it.
        /// </summary>
        public Settings()
        {
            SettingsSaving += delegate
            {
                foreach (SettingsPropertyValue value in PropertyValues)
                    value.PropertyValue = value.PropertyValue;
            };
        }
    }
}
