/*
 * Runs the login screen. Enter waits for the launcher connection, reads the server list, picks the
 * first server and loads its URLs, builds a LoginFrame wired to this state's handlers, and then
 * connects automatically, opens the guest/regular selection screen, or opens the credential form.
 * Every connection path, whether form, guest or auto-connect, goes through
 * LoadServerDataAndConnect, which makes sure the server's URLs exist before asking the frame to
 * connect. Frame events then drive the flow: a created session requests player data and connects
 * chat, a nickname request opens the nickname dialog, errors close that dialog and may re-enable
 * the form, and a ready account either moves to InitializationState or, in intro mode, only marks
 * the state finished. Terminate removes the subscriptions, disposes the frame and closes any open
 * dialogs.
 */
using Pelnerix.Launcher;
using Pelnerix.Core;
using Pelnerix.Framework;
using Pelnerix.Framework.i18n;
using Pelnerix.OMG.Network;
using Pelnerix.OMG.Protocol;
using static Pelnerix.Spin.CommonMessages;
using static Pelnerix.Spin.ProxyProtocol;
using Assets.Code.Core.Haapi.account;
using Assets.Code.Core.Haapi.model.error;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using Assets.Code.Network.ConnectionMethod;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Main
{
    public class LoginState : MainStateBehaviour
    {
        /// <summary>
        /// Upper bound in seconds that OnAccountReadyCoroutine waits on a pending m_bundleRequest
        /// before moving on.
        /// </summary>
        private const float BundleTimeout = 15.0f;

        private LoginFrame m_frame;
        private LoginUI m_loginUI;
        private SelectLoginUI m_selectLoginUI;
        private NicknameUI m_nicknameUI;
        private IRequestor m_bundleRequest;
        /// <summary>
        /// Set in Enter from whether the launcher connection is already open. When true, the
        /// saved-language switch, the login form teardown in Terminate, the tutorial override, and
        /// the re-enabling of the form after failures are all skipped.
        /// </summary>
        private bool m_connectedToTransition;
        /// <summary>
        /// When true, a ready account only sets m_finished instead of switching to
        /// InitializationState.
        /// </summary>
        private bool m_introMode;
        private bool m_finished;
        private IEnumerable<ServerInfo> m_serverList;

        public bool IntroMode {
            set {
                m_introMode = value;
            }
        }

        /// <summary>
        /// Set to true only in OnAccountReadyCoroutine in intro mode, and never reset here.
        /// </summary>
        public bool IsFinished {
            get {
                return m_finished;
            }
        }

        /// <summary>
        /// Forwarded only when the frame exists, so a value set before Enter creates the frame is
        /// dropped.
        /// </summary>
        public bool ShowErrorPopup {
            set {
                if(m_frame != null) {
                    m_frame.ShowErrorPopup = value;
                }
            }
        }

        /// <summary>
        /// The server list must be read before First() picks the default server, and First() throws
        /// if it is empty. The frame must exist before OpenLoginOrAutoConnect queries it.
        /// </summary>
        public override IEnumerator Enter() {
            if(UICreator.Instance.TopUI) {
                UICreator.Instance.TopUI.GameMenuInteractable = true;
                UICreator.Instance.TopUI.CurrencyCount.gameObject.SetActive(false);
            }
            UICreator.Instance.SetChatActive(false);
            yield return AwaitLauncherConnection();

            yield return ServerList.ReadFromConfigFile(servers => {
                m_serverList = servers.ToList();
            });
            
            // Read after the launcher wait, so a connection that was still opening counts by its
            // settled state.
            m_connectedToTransition = GameSingleton.Instance.LauncherConnection.Opened;

            GameSingleton.CurrentServerInfo = m_serverList.First();

            yield return GameSingleton.LoadUrls(GameSingleton.CurrentServerInfo);

            // The frame and its seven subscriptions are created once, and Terminate removes the
            // same seven.
            if(m_frame == null) {
                m_frame = new LoginFrame(OmgMain.Connection, true);
                m_frame.SessionSuccessfullyCreated += OnSessionSuccessfullyCreated;
                m_frame.NetworkDisconnection += OnDisconnection;
                m_frame.AccountReady += OnAccountReady;
                m_frame.PlayerAccountLoadingError += OnPlayerAccountLoadingErrorEvent;
                m_frame.ConnectionError += OnConnectionError;
                m_frame.NicknameRequest += OnNicknameRequest;
                m_frame.NicknameResult += OnNicknameResult;
            }

            var ui = UICreator.Instance;

            if(!ui.HasUI(ResourcesLoader.UIMenu.TopUI)) {
                ui.CreateUI<TopUI>(ResourcesLoader.UIMenu.TopUI, true, UICreator.CanvasLevel.Top);
            }

            ui.TopUI.GameMenu.setState(GameMenuUI.State.Login);

            // The saved language is applied only when no launcher connection was open.
            if(!m_connectedToTransition && GameSingleton.HasInstance) {
                GameSingleton.Instance.ChangeLanguage(PlayerPreferences.LastLangCode);
            }

            yield return OpenLoginOrAutoConnect();
        }

        /// <summary>
        /// Does nothing while the credential form is shown; otherwise it reruns the same
        /// auto-connect, guest or form choice as Enter.
        /// </summary>
        public void OpenUI() {
            if(null != m_loginUI) {
                return;
            }
            StartCoroutine(OpenLoginOrAutoConnect());
        }

        /// <summary>
        /// Unsubscribes before disposing, so none of this state's handlers run from the frame
        /// afterwards. Each closed dialog's field is nulled, so later null checks skip it.
        /// </summary>
        protected override IEnumerator Terminate(bool transition, Option<MainStateBehaviour> nextState) {
            if(m_frame != null) {
                m_frame.SessionSuccessfullyCreated -= OnSessionSuccessfullyCreated;
                m_frame.NetworkDisconnection -= OnDisconnection;
                m_frame.AccountReady -= OnAccountReady;
                m_frame.PlayerAccountLoadingError -= OnPlayerAccountLoadingErrorEvent;
                m_frame.ConnectionError -= OnConnectionError;
                m_frame.NicknameRequest -= OnNicknameRequest;
                m_frame.NicknameResult -= OnNicknameResult;

                Dispose(ref m_frame);
            }

            if(!m_connectedToTransition && null != m_loginUI) {
                m_loginUI.OnServerSelectionChanged -= OnServerSelectionChanged;
                m_loginUI.OnConnectClick -= ConnectFromUI;
                m_loginUI.OnGotoGuestModeClick -= GotoGuestMode;
                m_loginUI.OnCreateClick -= CreateAccount;
                m_loginUI.OnForgetClick -= LostPassword;
                m_loginUI.OnForceIntroClick -= GoIntro;
                m_loginUI.OnOpenComplete -= EnableLoginForm;
                yield return CloseUI(m_loginUI, transition);

                m_loginUI = null;
            }

            // Restores the currency counter and chat that Enter hid.
            if(UICreator.Instance.TopUI) {
                UICreator.Instance.TopUI.CurrencyCount.gameObject.SetActive(true);
            }
            UICreator.Instance.SetChatActive(true);

            if(null != m_nicknameUI) {
                yield return CloseUI(m_nicknameUI, transition);

                m_nicknameUI = null;
            }
            if(null != m_selectLoginUI) {
                yield return CloseUI(m_selectLoginUI, transition);

                m_selectLoginUI = null;
            }
            m_bundleRequest = null;
        }

        private void OnServerSelectionChanged(ServerInfo serverInfo) {
            GameSingleton.CurrentServerInfo = serverInfo;
        }

        private void GotoGuestMode() {
            StartCoroutine(OpenSelectLoginUI());
        }

        /// <summary>
        /// Open runs one frame after the dialog is created and wired. Its buttons lead to
        /// CreateGuest, Connect, or the regular credential form.
        /// </summary>
        private IEnumerator OpenSelectLoginUI() {
            m_selectLoginUI = UICreator.Instance.CreateUI<SelectLoginUI>(ResourcesLoader.UIMenu.SelectLoginUI, false, UICreator.CanvasLevel.Standard);
            m_selectLoginUI.OnCreateGuest += CreateGuest;
            m_selectLoginUI.OnConnectGuest += Connect;
            m_selectLoginUI.OnRegularAccount += DoOpenLoginUI;
            yield return null;
            m_selectLoginUI.Open();
        }

        private void DoOpenLoginUI() {
            StartCoroutine(OpenLoginUICoroutine());
        }

        private void CreateGuest() {
            var url = GameSingleton.GetUrl(KrosmagaUrls.HaapiUrl);
            // Runs on GameSingleton's coroutines rather than this state's. Success goes to
            // OnCreateGuestResult, and either error callback shows a popup.
            var request = new CreateGuest(url, 17, GameSingleton.Instance.BootLanguage.code, OnCreateGuestResult, OnTranslatedError, OnHaapiError);
            GameSingleton.Instance.StartCoroutine(request.Execute());
        }

        /// <summary>
        /// HaapiError carries a text key translated through GetText, whereas TranslatedError
        /// already holds display text.
        /// </summary>
        private void OnHaapiError(HaapiError obj) {
            PopupInfoUI.DisplayError(GameSingleton.GetText(obj.Message), 1);
        }

        private void OnTranslatedError(TranslatedError obj) {
            PopupInfoUI.DisplayError(obj.text, 1);
        }

        /// <summary>
        /// Stores the new guest credentials and resets the credential provider before connecting,
        /// so the connection reads the new values.
        /// </summary>
        private void OnCreateGuestResult(CreateGuestResult result) {
            PlayerPreferences.GuestLogin = result.login;
            PlayerPreferences.GuestPassword = result.Password;
            PlayerPreferences.Save();
            Network.ConnectionMethod.CredentialProvider.ResetGameCredentialProvider();
            Connect();
        }

        private void Connect() {
            // the guest account's login and password (UserPasswordCredentials reads them when UseGuest is set)
            PlayerPreferences.UseGuest = true;
            PlayerPreferences.Save();
            StartCoroutine(ConnectCoroutine());
        }

        /// <summary>
        /// Falls back to the first server when none is selected. The enumerator returned is
        /// LoadServerDataAndConnect's, so callers yield it or start it directly.
        /// </summary>
        private IEnumerator ConnectCoroutine() {
            if(GameSingleton.CurrentServerInfo == null) {
                GameSingleton.CurrentServerInfo = m_serverList.First();
            }
            return LoadServerDataAndConnect(GameSingleton.CurrentServerInfo);
        }

        private IEnumerator OpenLoginOrAutoConnect() {
            // check auto connect within launcher
            if(m_frame.AutoConnectLevel() != AutoConnectLevel.NO_AUTO_CONNECT) {
                return ConnectCoroutine();
            }

            // The guest screen opens only when guest mode exists and the UI state is GUEST; guest
            // mode with any other state opens the credential form.
            if(m_frame.HasGuestMode() && m_frame.LoginUIState() == LoginUIState.GUEST) {
                return OpenSelectLoginUI();
            }

            return OpenLoginUICoroutine();
        }

        private IEnumerator OpenLoginUICoroutine() {
            m_loginUI = UICreator.Instance.CreateUI<LoginUI>(ResourcesLoader.UIMenu.LoginUI, false, UICreator.CanvasLevel.Standard);
            m_loginUI.SetDebugVisibility(false);
            m_loginUI.OnServerSelectionChanged += OnServerSelectionChanged;
            m_loginUI.OnConnectClick += ConnectFromUI;
            m_loginUI.OnGotoGuestModeClick += GotoGuestMode;
            m_loginUI.OnCreateClick += CreateAccount;
            m_loginUI.OnForgetClick += LostPassword;
            m_loginUI.OnForceIntroClick += GoIntro;
            m_loginUI.SetServers(m_serverList, PlayerPreferences.LastServer);
            m_loginUI.Username = PlayerPreferences.LastLogin;
            // The stored password is shown only when RememberPassword is set; otherwise the field
            // starts empty.
            m_loginUI.Password = PlayerPreferences.RememberPassword ? PlayerPreferences.LastPassword : string.Empty;
            m_loginUI.SavePassword = PlayerPreferences.RememberPassword;
            yield return null;
            // EnableLoginForm is hooked after the one-frame wait and just before Open, so the form
            // becomes interactable once opening completes.
            m_loginUI.OnOpenComplete += EnableLoginForm;
            m_loginUI.Open();
        }

        private void OnAccountReady() {
            StartCoroutine(OnAccountReadyCoroutine());
        }

        private void EnableLoginForm() {
            m_loginUI.SetLoginFormInteractable(true);
        }

        /// <summary>
        /// Saves the server, login and password, clears UseGuest and resets the credential provider
        /// before connecting. The form is then locked until a failure handler re-enables it.
        /// </summary>
        private void ConnectFromUI() {
            var serverInfo = m_loginUI.SelectedServer;
            GameSingleton.CurrentServerInfo = serverInfo;
            PlayerPreferences.LastServer = serverInfo.Name;
            PlayerPreferences.LastLogin = m_loginUI.Username;
            PlayerPreferences.LastPassword = m_loginUI.Password;
            // On mobile the password is always remembered, whatever the checkbox says.
            PlayerPreferences.RememberPassword = Application.isMobilePlatform || m_loginUI.SavePassword;
            PlayerPreferences.UseGuest = false;
            PlayerPreferences.Save();
            Network.ConnectionMethod.CredentialProvider.ResetGameCredentialProvider();
            m_loginUI.SetLoginFormInteractable(false);
            StartCoroutine(LoadServerDataAndConnect(serverInfo));
        }

        /// <summary>
        /// URLs are loaded only when missing. A second null check catches a failed load, re-enables
        /// the form and shows an error instead of connecting. Both callers pass CurrentServerInfo,
        /// so ConnectChat later finds these same URLs.
        /// </summary>
        private IEnumerator LoadServerDataAndConnect(ServerInfo serverInfo) {
            if(serverInfo.Urls == null) {
                yield return GameSingleton.LoadUrls(serverInfo);
            }

            if(serverInfo.Urls == null) {
                if(m_loginUI != null) {
                    m_loginUI.SetLoginFormInteractable(true);
                }

                PopupInfoUI.DisplayError("Error with server info: "+serverInfo.ServiceAddressProviderUrl, 2);
                yield break;
            }

            m_frame.ConnectWithCredentials(serverInfo.Urls.Server);
        }

        /// <summary>
        /// Waits at most BundleTimeout seconds for a pending bundle request, then finishes intro
        /// mode or applies any tutorial step forced from the form and goes to InitializationState.
        /// </summary>
        private IEnumerator OnAccountReadyCoroutine() {
            if(m_bundleRequest != null) {
                yield return m_bundleRequest.Wait(BundleTimeout);
            }
            if(m_introMode) {
                m_finished = true;
            } else {
                if(!m_connectedToTransition && m_loginUI != null) {
                    // The null check guards the cast to TutorialStep.
                    if(m_loginUI.ForceTutoStep != null) {
                        PlayerPreferences.TutoShowExpandSpawnArea = true;
                        OmgMain.PlayerProfile.TutoStep = (TutorialStep)m_loginUI.ForceTutoStep;
                    }
                }
                Goto<InitializationState>();
            }
        }

        /// <summary>
        /// A disconnection, an account loading error and a connection error all end the same way:
        /// the form becomes usable again and any nickname dialog closes.
        /// </summary>
        private void OnDisconnection(Disconnection message) {
            if(!m_connectedToTransition && m_loginUI != null) {
                m_loginUI.SetLoginFormInteractable(true);
            }
            CloseNicknameUI();
        }

        /// <summary>
        /// Contains matches whole tags, so a list holding only "MatchSoft" sets MatchForfeit but
        /// not MatchReconnection. Both flags stay false when Reconnection is false.
        /// </summary>
        private void OnSessionSuccessfullyCreated(SessionCreationResult message) {
            m_frame.PlayerInitialData();

            GameSingleton.Instance.MatchReconnection = message.Reconnection && message.ReconnectionTagsList.Contains("Match");
            GameSingleton.Instance.MatchForfeit = message.Reconnection && message.ReconnectionTagsList.Contains("MatchSoft");

            ConnectChat();
        }

        /// <summary>
        /// Depends on CurrentServerInfo.Urls already being loaded; the service id is built from the
        /// chat entry's service name.
        /// </summary>
        private void ConnectChat() {
            var chat = GameSingleton.CurrentServerInfo.Urls.Chat;
            ServiceId serviceId = CommonMessagesConverter.CreateServiceId(chat.ServiceName);
            OmgMain.Chat.ConnectTo(chat, serviceId);
        }

        private void OnPlayerAccountLoadingErrorEvent() {
            Debug.LogError("[LoginState] Player account loading error");

            if(!m_connectedToTransition && null != m_loginUI) {
                m_loginUI.SetLoginFormInteractable(true);
            }
            CloseNicknameUI();
        }

        private void OnConnectionError() {
            if(!m_connectedToTransition && null != m_loginUI) {
                m_loginUI.SetLoginFormInteractable(true);
            }
            CloseNicknameUI();
        }

        /// <summary>
        /// On failure the text is the server message plus, when suggestions exist, a translated
        /// label and at most ten suggestions joined by commas. For example, "Taken" with a and b
        /// gives "Taken", a newline, the label, then "a, b". Only the input is unlocked; the button
        /// waits for the next edit.
        /// </summary>
        private void OnNicknameResult(bool success, IList<string> suggests, string key, string text) {
            if(success) {
                CloseNicknameUI();
            } else {
                StringBuilder t = new StringBuilder();
                t.Append(text);

                if(suggests.Count > 0) {
                    t.Append("\n").Append(GameSingleton.GetText(i18nBootKey.NICKNAME_SUGGEST));
                    for(int i = 0; i < Math.Min(suggests.Count, 10); i++) {
                        if(i != 0) {
                            t.Append(", ");
                        }
                        t.Append(suggests[i]);
                    }
                }

                m_nicknameUI.Text = t.ToString();
                m_nicknameUI.SetInputInteractable(true);
            }
        }

        /// <summary>
        /// Unsubscribes and nulls the field straight away while closing runs as a coroutine, so a
        /// repeated call returns early.
        /// </summary>
        private void CloseNicknameUI() {
            if(m_nicknameUI == null) {
                return;
            }
            m_nicknameUI.OnNicknameChanged -= NicknameChanged;
            m_nicknameUI.OnNicknameSelected -= SendNickname;
            StartCoroutine(m_nicknameUI.CloseCoroutine());
            m_nicknameUI = null;
        }

        private void OnNicknameRequest() {
            m_nicknameUI = UICreator.Instance.CreateUI<NicknameUI>(ResourcesLoader.UIMenu.NicknameUI, false, UICreator.CanvasLevel.Standard);
            m_nicknameUI.OnNicknameChanged += NicknameChanged;
            m_nicknameUI.OnNicknameSelected += SendNickname;
            m_nicknameUI.Open();
        }

        /// <summary>
        /// Locks both the button and the input until OnNicknameResult closes the dialog or unlocks
        /// the input. The language code is sent in lower case.
        /// </summary>
        private void SendNickname() {
            m_nicknameUI.SetButtonInteractable(false);
            m_nicknameUI.SetInputInteractable(false);
            m_frame.SetNickname(m_nicknameUI.Nickname, PlayerPreferences.LastLangCode.ToLowerInvariant());
        }

        private void NicknameChanged() {
            // Accepts 3 to 26 characters: "abc" enables sending, while a 2- or 27-character name
            // disables it.
            var valid = m_nicknameUI.Nickname.Length >= 3 && m_nicknameUI.Nickname.Length < 27;
                m_nicknameUI.SetButtonInteractable(valid);
        }

        private void GoIntro() {
            Goto<IntroState>();
        }

        private void CreateAccount() {
            GameSingleton.OpenUrl(KrosmagaUrls.CreateAccountUrl);
        }

        private void LostPassword() {
            GameSingleton.OpenUrl(KrosmagaUrls.LostPasswordUrl);
        }


        /// <summary>
        /// With no launcher connection this waits one frame. Otherwise it polls at each end of
        /// frame until Opening turns false, after which Enter reads Opened.
        /// </summary>
        private IEnumerator AwaitLauncherConnection() {
            var conn = GameSingleton.Instance.LauncherConnection;
            if(conn == null) {
                yield return null;
            } else {
                var endOfFrame = new WaitForEndOfFrame();
                while(conn.Opening) {
                    yield return endOfFrame;
                }
            }
        }

        /// <summary>
        /// Returns only once the popup is gone or inactive. Closing it unloads its UI through
        /// OnBetaPopupClosed, and the other choice opens the download URL.
        /// </summary>
        private IEnumerator DisplayBetaPopup() {
            BetaPopupUI betaPopup = UICreator.Instance.CreateUI<BetaPopupUI>(ResourcesLoader.UIMenu.BetaPopupUI, false, UICreator.CanvasLevel.Standard);
            betaPopup.OnBetaClick += betaPopup.Close;
            betaPopup.OnProdClick += DownloadKrosmaga;
            betaPopup.OnCloseComplete += OnBetaPopupClosed;
            yield return null;
            betaPopup.Open();
            while(null != betaPopup && betaPopup.gameObject.activeInHierarchy) {
                yield return null;
            }
        }

        private void OnBetaPopupClosed() {
            UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.BetaPopupUI);
        }

        private void DownloadKrosmaga() {
            GameSingleton.OpenUrl(KrosmagaUrls.DownloadKrosmagaUrl);
        }
    }
}
