using System.CodeDom.Compiler;
using System.Configuration;

namespace StableDiffusionBatchRunner.Properties
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        public Settings()
        {
        }

        private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

        public static Settings GetDefaultInstance()
        {
            return defaultInstance;
        }
    }
}
