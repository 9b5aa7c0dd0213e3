using System.Configuration;

namespace FloraScreensaver.Properties {
    
    internal sealed partial class Settings {
        
        public Settings() {
            // Mono saves a colour that still holds its default as an empty value, which reads back
            // as Color.Empty: the colours are marked as set before the settings are saved.
            this.SettingsSaving += delegate {
                foreach (SettingsPropertyValue value in this.PropertyValues) {
                    if (value.Property.PropertyType == typeof(global::System.Drawing.Color)) {
                        value.PropertyValue = value.PropertyValue;
                    }
                }
            };
        }
    }
}
