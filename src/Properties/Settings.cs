/*
 * Provides one shared, synchronized application settings object through Default, built once at
 * type initialization via ApplicationSettingsBase.Synchronized; no setting properties are declared
 * here.
 */
using System.Configuration;
using ClassEditor;
namespace Properties{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
    }
}
