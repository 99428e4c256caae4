/*
 * Defers the chat connection until both the player profile and the connection data are ready.
 * Start subscribes to the profile-loaded event, which starts a coroutine that polls each frame
 * until Connect has supplied server and service and the game singleton is initialized. Only then,
 * and only if the configuration enables chat, is the chat told to connect.
 */
using System.Collections;
using static Pelnerix.Spin.CommonMessages;
using UnityEngine;

namespace Assets.Code.Chat
{
    [RequireComponent(typeof(Chat))]
    public class OmgChatConnector : ChatConnector
    {
        private Chat m_chat;
        private UrlsConf.ServerData m_chatServer;
        private ServiceId m_chatService;

        private void Start()
        {
            OmgMain.OnPlayerProfileLoaded += () => { StartCoroutine(ConnectWhenReady()); };
        }

        private IEnumerator ConnectWhenReady()
        {
            while (m_chatServer == null || m_chatService == null || !GameSingleton.IsInitialized)
                yield return null;

            if (OmgMain.Configuration.UseChat)
            {
                Debug.Log("chat information: ready => start connection");
                ConnectChat();
            }
            else
            {
                Debug.Log("chat deactivated in config!");
            }
        }

        public override void Connect(Chat chat, UrlsConf.ServerData chatServer, ServiceId chatService)
        {
            m_chat = chat;
            m_chatServer = chatServer;
            m_chatService = chatService;
        }

        public void ConnectChat()
        {
            m_chat.Connect(m_chatService, m_chatServer);
        }
    }
}
