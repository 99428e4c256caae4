/*
 * Base MonoBehaviour contract for handing a chat its server data and the chat service id it should
 * connect with.
 */
using static Pelnerix.Spin.CommonMessages;
using static com.pelnerix.chat.Protocol;
using UnityEngine;

namespace Assets.Code.Chat
{
    public abstract class ChatConnector : MonoBehaviour
    {
        public abstract void Connect(Chat chat, UrlsConf.ServerData chatServer, ServiceId chatService);
    }
}
