/*
 * Drives the guest-account validation dialog. Execute loads and opens the ValidateGuestUI,
 * subscribes to its input-change and submit events, then creates a ValidateGuestFrame bound to the
 * same UI and sends its init message. Each edit to email, password, confirmation or nickname
 * re-runs CheckValidity, which enables the send button only when all three checks pass. Submitting
 * hands off to the frame, whose success event switches the UI to its success view.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using System;
using System.Collections;
using UnityEngine;

namespace Assets.Code.Game.UI.Login
{
    public class ValidateGuest
    {
        #region properties
        public ValidateGuestUI UI { get { return m_ui; } }
        /// <summary>
        /// False until Execute has fetched the UI, so it can be polled while the coroutine is still
        /// waiting on async creation.
        /// </summary>
        public bool HasFinishedOpening { get { return m_ui != null && m_ui.hasFinishedOpening; } }
        #endregion

        #region fields
        private ValidateGuestUI m_ui = null;
        private ValidateGuestFrame m_frame = null;
        #endregion

        #region methods
        /// <summary>
        /// Coroutine. OpenWindow and Dispose rely on it having run, since m_ui and m_frame stay
        /// null until it assigns them.
        /// </summary>
        public IEnumerator Execute(Transform parent,  bool steam, bool withButton = true)
        {
            yield return UICreator.Instance.CreateUIAsync<ValidateGuestUI>(ResourcesLoader.UIMenu.ValidateGuestUI, UICreator.CanvasLevel.Middle);
            // The async create only loads the menu; the instance is then fetched separately by the
            // same menu key.
            m_ui = UICreator.Instance.GetUI<ValidateGuestUI>(ResourcesLoader.UIMenu.ValidateGuestUI);
            m_ui.Init(steam, withButton);

            m_ui.OnEmailChanged += OnEmailChanged;
            m_ui.OnPasswordChanged += OnPasswordChanged;
            m_ui.OnNicknameChanged += OnNicknameChanged;
            m_ui.OnInfosSelected += OnInfosSelected;
            m_ui.Open();


            // Created after the UI is initialised because the frame reads the UI's fields when
            // sending and writes result text back into it.
            m_frame = new ValidateGuestFrame(OmgMain.Connection, m_ui, steam);
            m_frame.onSuccess += OnSuccess;

            m_frame.SendInitMessage();
        }

        private void OnInfosSelected()
        {
            m_frame.SendValidateGuestCmd();
        }

        /// <summary>
        /// Checks run in the order email, password, nickname, and the first failure disables the
        /// send button; for example, a valid email and matching passwords with nickname "ab" still
        /// leave it disabled.
        /// </summary>
        private void CheckValidity()
        {
            if(!EmailIsValid(m_ui.Email))
            {
                m_ui.SetButtonInteractable(false);
                return;
            }
            if (!PasswordIsValid(m_ui.Password, m_ui.PasswordConfirm))
            {
                m_ui.SetButtonInteractable(false);
                return;
            }
            if (!NicknameIsValid(m_ui.Nickname))
            {
                m_ui.SetButtonInteractable(false);
                return;
            }
            m_ui.SetButtonInteractable(true);
        }

        private bool NicknameIsValid(string nickname)
        {
            // Inclusive range of 3 to 29 characters.
            return nickname.Length >= 3 && nickname.Length <= 29;
        }

        private bool PasswordIsValid(string password, string passwordConfirm)
        {
            // Requires an exact, case-sensitive match between both fields and a non-empty value.
            return string.Equals(password, passwordConfirm) && !string.IsNullOrEmpty(password);
        }

        private bool EmailIsValid(string email)
        {
            // Only non-emptiness is checked; no format is checked here.
            return !string.IsNullOrEmpty(email);
        }

        private void OnSuccess()
        {
            m_ui.OnSuccess();
        }

        private void OnNicknameChanged()
        {
            CheckValidity();
        }

        private void OnPasswordChanged()
        {
            CheckValidity();
        }

        private void OnEmailChanged()
        {
            CheckValidity();
        }

        public void OpenWindow()
        {
            m_ui.OpenWindow();
        }

        public void Dispose()
        {
            m_frame.Dispose();
        }
        #endregion
    }
}
