using System.CodeDom.Compiler;
using System.Configuration;

namespace VideoThumbnailsMaker.Properties
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default
        {
            get
            {
                return Settings.defaultInstance;
            }
        }
        private static Settings defaultInstance = (Settings)Settings.Synchronize(new Settings());
        internal static SettingsBase Synchronize(SettingsBase settings)
        {
            return SettingsBase.Synchronized(settings);
        }
    }
}
