using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace I2.Loc
{
    // Changes the languages based on a string
    //  - Can then be easily referenced in button's OnClick, allowing to set the current language
    [AddComponentMenu("I2/Localization/SetLanguage Button")]
    public class SetLanguage : MonoBehaviour
    {
        /// <summary>
        /// Language name checked against the loaded sources; an unknown name leaves the current
        /// language unchanged.
        /// </summary>
        public string _Language;

        /// <summary>
        /// Private so that buttons in the inspector call ApplyLanguage instead.
        /// </summary>
        void OnClick()
        {
            ApplyLanguage();
        }

        public void ApplyLanguage()
        {
            if (LocalizationManager.HasLanguage(_Language, true, true, true))
                LocalizationManager.CurrentLanguage = _Language;
        }
    }



    //  SetLanguage Dropdown
    // Add this to a dropdown to make it populate the list with all the available languages
    [AddComponentMenu("I2/Localization/SetLanguage Dropdown")]
    public class SetLanguageDropdown : MonoBehaviour
    {
        #region Unity Functions

        void OnEnable()
        {
            Dropdown dropDown = GetComponent<Dropdown>();
            if (dropDown == null)
                return;

            string currentLanguage = LocalizationManager.CurrentLanguage;
            // Load the sources if none are loaded yet, so the list below is not empty.
            if (LocalizationManager.Sources.Count == 0)
                LocalizationManager.UpdateSources();

            List<string> allLanguages = LocalizationManager.GetAllLanguages(true);

            dropDown.ClearOptions();
            dropDown.AddOptions(allLanguages);
            dropDown.value = allLanguages.IndexOf(currentLanguage);

            // Removing first keeps a single listener when the object is enabled again.
            dropDown.onValueChanged.RemoveListener(OnValueChanged);
            dropDown.onValueChanged.AddListener(OnValueChanged);
        }

        void OnValueChanged(int index)
        {
            Dropdown dropDown = GetComponent<Dropdown>();
            // A negative index falls back to the first option.
            if (index < 0)
            {
                index = 0;
                dropDown.value = index;
            }
            // Option text is the language name itself.
            LocalizationManager.CurrentLanguage = dropDown.options[index].text;
        }

        #endregion
    }
}
