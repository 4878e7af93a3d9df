namespace QuakeWarsPowerAdmin.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            // Mono saves a setting still at its default as an empty value, which a string setting
            // reads back as "". Assigning each value its own before the save makes mono write it.
            this.SettingsSaving += (sender, e) =>
            {
                foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues)
                {
                    value.PropertyValue = value.PropertyValue;
                }
            };
        }
    }
}
