/*
 * Handles connection-wide traffic: session creation, disconnections, fatal errors, server notices,
 * pongs and draft opening times, plus the connection's state-change and inactivity events. The
 * last seen ConnectionStatus filters out repeated status reports. On connecting, the client sends
 * its build versions, and the disconnection paths also close the chat. Disconnection messages,
 * inactivity and status changes all go to one DisconnectionHandler, which Dispose releases along
 * with the event subscriptions.
 */
using System.Collections;
using static Pelnerix.OMG.Games.GamesDraftPublicProtocol;
using Pelnerix.Spin.Connector;
using Pelnerix.Spin.Connector.Network;
using static Pelnerix.Spin.ProxyProtocol;
using Assets.Art.UI.NewUI.Code.Chat.Notifications;
using Assets.Code.Core;
using Assets.Code.Game.Main;
using static Pelnerix.OMG.OmgPublicProtocol;
using UnityEngine;
using System;
using System.Linq;
using Assets.Art.UI.NewUI.Code;

namespace Pelnerix.OMG.Network
{
    public class GlobalFrame : MessageFrame
    {
        public enum ErrorStrategy
        {
            ReturnToLogin,
            ReturnToLoginAndChangeAccount,
            QuitApplication
        }

        /// <summary>
        /// Compared in OnConnectionStateChange to ignore repeated reports of the same status.
        /// </summary>
        private ConnectionStatus m_status;

        private readonly DisconnectionHandler _disconnectionHandler = new DisconnectionHandler();

        public GlobalFrame(IOmgConnection connection) : base(connection)
        {
            WhenReceiveEnqueue<Pong>(OnPong);
            WhenReceiveEnqueue<Disconnection>(OnDisconnection);
            WhenReceiveEnqueue<SessionCreationResult>(OnSessionCreationResult);
            WhenReceiveEnqueue<FatalError>(OnFatalError);
            WhenReceiveEnqueue<ServiceMessage>(OnServiceMessage);

            WhenReceiveEnqueue<DraftOpeningTimesEvent>(OnDraftOpeningTimesEvent);

            connection.OnConnectionStateChange += OnConnectionStateChange;
            connection.OnInactivity += DisconnectForInactivity;
        }

        private IEnumerator OnServiceMessage(ServiceMessage msg)
        {
            string serviceMessageText = GetServiceMessageText(msg);
            // An empty or null text means no notification is shown.
            if (string.IsNullOrEmpty(serviceMessageText)) {
                yield break;
            }
            
            NotificationUI notificationUI = UICreator.Instance.GetUI<NotificationUI>(ResourcesLoader.UIMenu.NotificationUI);
            if(notificationUI != null)
            {
                notificationUI.AddServerMessage(serviceMessageText, msg.MessageType, msg.HasTranslationKey ? msg.TranslationKey : null);
            }
        }

        /// <summary>
        /// A translation key takes precedence over the raw texts, and a formatting failure falls
        /// back to the key itself. Without a key, French is chosen when the language code is "FR"
        /// or there is no English text, provided French text exists; an English client with only
        /// TextFr set gets TextFr. Null is returned when neither text is present.
        /// </summary>
        private string GetServiceMessageText(ServiceMessage msg)
        {
            if (msg.HasTranslationKey)
            {
                try
                {
                    return msg.TranslationArgsCount > 0 ? GameSingleton.GetText(msg.TranslationKey, msg.TranslationArgsList.Cast<object>().ToArray()) : GameSingleton.GetText(msg.TranslationKey);
                }
                catch (Exception ex)
                {
                    Debug.LogError(ex);
                    return msg.TranslationKey;
                }
            }
     
            bool shouldUseFrench = GameSingleton.Instance.Language.code == "FR" || !msg.HasTextEn;
            if (shouldUseFrench && msg.HasTextFr)
            {
                return msg.TextFr;
            }
            if (msg.HasTextEn)
            {
                return msg.TextEn;
            }
            return null;
        }
    
        private IEnumerator OnPong(Pong arg1)
        {
            yield break;
        }

        private void OnConnectionStateChange(ConnectionStatus status)
        {
            if (m_status == status)
            {
                return;
            }

            m_status = status;

            if (status == ConnectionStatus.Connected)
            {
                m_connection.Send(BuildInfo.Versions, CoreSpinServices.ProxyService, true);
            }

            // The handler receives every distinct status, Connected included.
            _disconnectionHandler.ConnectionStatesChanged(status);

            if (status == ConnectionStatus.Disconnected && (null != OmgMain.Chat))
            {
                Debug.Log("Force chat disconnect");
                OmgMain.Chat.Disconnect();
            }
        }

        private IEnumerator OnFatalError(FatalError msg)
        {
            // Unsubscribing before disconnecting keeps the resulting status change from reaching
            // OnConnectionStateChange.
            m_connection.OnConnectionStateChange -= OnConnectionStateChange;
            m_connection.Disconnect();

            // The exception carries the message's text; with no yield before it, it is raised when
            // the coroutine is first advanced.
            throw new ApplicationException(string.Empty + msg);
        }

        private IEnumerator OnDisconnection(Disconnection msg)
        {
            Debug.LogError("Disconnection for reason: " + msg.Reason);
            
            Disconnect();

            // The handler gets the message only after the connection and chat are closed.
            _disconnectionHandler.OnDisconnection(msg);

            yield break;
        }

        private void Disconnect()
        {
            // The status is set before Disconnect, so the Disconnected change that follows is
            // treated as a duplicate in OnConnectionStateChange.
            m_status = ConnectionStatus.Disconnected;
            m_connection.Disconnect();
            if (null != OmgMain.Chat)
            {
                Debug.Log("Force chat disconnect");
                OmgMain.Chat.Disconnect();
            }
        }

        private void DisconnectForInactivity()
        {
            // A locally built INACTIVITY Disconnection sends inactivity through the same path as a
            // server disconnection.
            Disconnection msg = Disconnection.CreateBuilder()
                .SetReason(DisconnectionReason.INACTIVITY)
                .Build();
            Debug.LogError("Disconnection for reason: " + msg.Reason);

            Disconnect();
            _disconnectionHandler.OnDisconnection(msg);
        }

        private IEnumerator OnSessionCreationResult(SessionCreationResult msg)
        {
            // Frames are reattached except on a reconnection during a fight, where the current
            // frames stay in place.
            if (!(MainStateMachine.Instance.CurrentState is FightState) || !msg.Reconnection)
            {
                OmgMain.AttachFramesTo(OmgMain.Connection);
            }
            if (msg.Success)
            {
                // Only a successful session lifts the restriction to high-priority messages.
                m_connection.AllowOnlyHighPriorityMessage = false;
            }

            _disconnectionHandler.OnSessionCreationResult(msg);

            yield break;
        }

        public void ManualDisconnect()
        {
            Disconnect();
            MainStateMachine.Instance.ReturnToLogin();
        }

        public override void Dispose()
        {
            // Both connection subscriptions are removed before the handler and the base frame are
            // disposed.
            m_connection.OnConnectionStateChange -= OnConnectionStateChange;
            m_connection.OnInactivity -= DisconnectForInactivity;
            _disconnectionHandler.Dispose();
            base.Dispose();
        }


        private IEnumerator OnDraftOpeningTimesEvent(DraftOpeningTimesEvent msg)
        {
            yield break;
        }
    }
}
