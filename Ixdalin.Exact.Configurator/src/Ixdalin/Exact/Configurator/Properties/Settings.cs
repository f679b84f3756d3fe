namespace Ixdalin.Exact.Configurator.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            // Mono's settings provider writes a value still at its default as an empty value, which
            // would lose the log file name and the service password at the first save. Each value is
            // therefore set before it is saved.
            this.SettingsSaving += (sender, e) =>
            {
                foreach (global::System.Configuration.SettingsProperty property in this.Properties)
                {
                    this[property.Name] = this[property.Name];
                }
            };
        }
    }
}
