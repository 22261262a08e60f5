using UnityEngine;

/// <summary>
/// Holds the current language column of Language_Data. At start it takes the language that
/// Menu.LanguageSelect saved under LanguageNum (1-12, same order), English when none is saved.
/// </summary>
public class LanguageMng : MonoBehaviour
{
	public static string strLangCode = "English";

	static readonly string[] langCodes = { "English", "German", "French", "Russian", "ChineseTraditional", "Spanish",
		"Japanese", "Thai", "Vietnamese", "Portuguese", "Italian", "Korean" };

	void Awake ()
	{
		strLangCode = langCodes[PlayerPrefs.GetInt("LanguageNum", 1) - 1];
	}
}
