/*
 * Application settings class that hands out one shared instance through GetInstance.
 */
namespace SELTAVO_Visual_Analysis_Tool.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        public Settings()
        {

        }

        /// <summary>
        /// Synchronized wraps the instance so that calls from several threads are serialised. The
        /// instance is built once, when the class is first used.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings GetInstance()
        {
            return defaultInstance;
        }
    }
}
