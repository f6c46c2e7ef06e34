// Stand-ins for the localization plug-ins: I2 Localization's current language, and SmartLocalization's
// LanguageManager, whose texts (the language files, not in this code) the host hands in.
using System.Collections.Generic;

namespace I2.Loc
{
	public static class LocalizationManager
	{
		public static string CurrentLanguage { get; set; }
	}
}

namespace SmartLocalization
{
	public class LanguageManager
	{
		static LanguageManager instance;
		Dictionary<string, string> texts = new Dictionary<string, string>();

		public delegate void ChangeLanguageEventHandler(LanguageManager thisLanguageManager);

		public event ChangeLanguageEventHandler OnChangeLanguage;

		public static LanguageManager Instance {
			get {
				if (instance == null) {
					instance = new LanguageManager();
				}
				return instance;
			}
		}

		public static bool HasInstance { get { return instance != null; } }

		public string GetTextValue(string key)
		{
			string text;
			return texts.TryGetValue(key, out text) ? text : null;
		}

		/// <summary>
		/// Host side: hands in a language's texts, by key, and tells the listeners.
		/// </summary>
		public void ChangeLanguage(Dictionary<string, string> languageTexts)
		{
			texts = languageTexts;
			if (OnChangeLanguage != null) {
				OnChangeLanguage(this);
			}
		}

		internal static void Reset() { instance = null; }
	}
}
