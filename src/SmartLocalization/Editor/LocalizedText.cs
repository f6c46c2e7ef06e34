/*
 * Keeps a UI Text showing the LanguageManager value for localizedKey: Start fills it and
 * subscribes to language changes, each change refills it, and OnDestroy unsubscribes only if a
 * manager instance still exists.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SmartLocalization.Editor
{
	[RequireComponent(typeof(UnityEngine.UI.Text))]
	public class LocalizedText : MonoBehaviour
	{
		UnityEngine.UI.Text       textObject;
     
		public string  localizedKey = "INSERT_KEY_HERE";

		void Start ()
		{
			textObject = GetComponent <UnityEngine.UI.Text> ();

			LanguageManager languageManager = LanguageManager.Instance;

			languageManager.OnChangeLanguage += OnChangeLanguage;

			OnChangeLanguage (languageManager);
		}

		void OnDestroy()
		{
			if (LanguageManager.HasInstance) 
			{
				LanguageManager.Instance.OnChangeLanguage -= OnChangeLanguage;			
			}
		}

		void OnChangeLanguage(LanguageManager languageManager)
		{
			textObject.text = LanguageManager.Instance.GetTextValue(localizedKey);
		}
	}
}
