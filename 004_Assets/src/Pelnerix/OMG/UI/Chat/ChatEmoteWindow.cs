/*
 * An empty MonoBehaviour whose constructor does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Pelnerix.OMG.UI.Chat
{
    internal class ChatEmoteWindow : MonoBehaviour
    {
        public ChatEmoteWindow()
        {
        }
    }
}
