/*
 * Caches the localization language list on Start and switches the current language by name.
 */
using System.Collections.Generic;
using UnityEngine;

public class LangugeManager : MonoBehaviour
{
	public List<string> allLang;

	private void Start()
	{
		allLang = I2.Loc.LocalizationManager.GetAllLanguages(true);
	}

	private void Update()
	{
	}

	public void SetLanguage(string lang)
	{
		I2.Loc.LocalizationManager.CurrentLanguage = lang;
	}
}
