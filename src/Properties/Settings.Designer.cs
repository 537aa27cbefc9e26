using System.CodeDom.Compiler;

namespace obsaLin.NotificationTemplateTester.Properties
{
	[global::System.Runtime.CompilerServices.CompilerGenerated, GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
	internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		private static global::obsaLin.NotificationTemplateTester.Properties.Settings defaultInstance;

		public static global::obsaLin.NotificationTemplateTester.Properties.Settings Default
		{
			get
			{
				return Settings.defaultInstance;
			}
		}

		static Settings()
		{
			Settings.defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());
		}

		public Settings()
		{
		}
	}
}
