using System.Configuration;

namespace CPU_Indicator.Properties {
    
    internal sealed partial class Settings {
        
        public override void Save() {
            // Mono writes a setting that still holds its default as an empty value, so each value is set
            // again to be written as it stands.
            foreach (SettingsPropertyValue value in PropertyValues) {
                value.PropertyValue = value.PropertyValue;
            }
            base.Save();
        }
    }
}
