/*
 * Fills a dropdown with the game singleton's supported languages and keeps it in step with the
 * active language in both directions. Start builds the options and selects the entry whose code
 * matches the boot language. Only after that does it subscribe to user picks and to the
 * singleton's language-changed event. A user pick is sent to the singleton as a language code. An
 * outside change moves the selection while a flag is set, so that move is not sent back as a new
 * pick.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Login
{
    public class LanguageList : MonoBehaviour
    {
        [SerializeField]
        protected Dropdown m_dropdown;

        /// <summary>
        /// True only while OnExternalLanguageChange moves the selection, so OnValueChanged ignores
        /// that move instead of calling ChangeLanguage again.
        /// </summary>
        private bool m_externalChange;

        private void Start()
        {
            if (!GameSingleton.HasInstance)
                return;

            string bootLanguageCode = GameSingleton.Instance.BootLanguage.code;
            var supportedLang = GameSingleton.Instance.SupportedLanguageList.data;
            int nbSupported = supportedLang.Length;
            // Stays -1 when no supported entry has the boot language code.
            int bootLanguageIndex = -1;

            var list = new List<Dropdown.OptionData>(nbSupported);
            for (int i = 0; i < nbSupported; i++)
            {
                var entry = supportedLang[i];
                var data = new Dropdown.OptionData(entry.name.ToUpper(), entry.flag);
                list.Add(data);

                if (entry.code == bootLanguageCode)
                    bootLanguageIndex = i;
            }

            m_dropdown.ClearOptions();
            m_dropdown.AddOptions(list);
            m_dropdown.value = bootLanguageIndex;
            m_dropdown.RefreshShownValue();
            // The listener is added after the initial value is set, so that first selection does
            // not call ChangeLanguage.
            m_dropdown.onValueChanged.AddListener(OnValueChanged);

            GameSingleton.Instance.OnLanguageChanged += OnExternalLanguageChange;
        }

        private void OnDestroy()
        {
            if (!GameSingleton.HasInstance)
                return;

            GameSingleton.Instance.OnLanguageChanged -= OnExternalLanguageChange;
        }

        /// <summary>
        /// The dropdown index maps directly onto the supported language array, because Start built
        /// the options in that order.
        /// </summary>
        private void OnValueChanged(int index)
        {
            if (!GameSingleton.HasInstance || m_externalChange)
                return;

            var supportedLang = GameSingleton.Instance.SupportedLanguageList.data;
            GameSingleton.Instance.ChangeLanguage(supportedLang[index].code);
        }

        private void OnExternalLanguageChange()
        {
            m_externalChange = true;

            string bootLanguageCode = GameSingleton.Instance.BootLanguage.code;
            var supportedLang = GameSingleton.Instance.SupportedLanguageList.data;
            for (int i = 0, nbSupported = supportedLang.Length; i < nbSupported; ++i)
            {
                var entry = supportedLang[i];
                if (entry.code == bootLanguageCode)
                {
                    m_dropdown.value = i;
                    m_dropdown.RefreshShownValue();
                    break;
                }
            }

            m_externalChange = false;
        }
    }
}
