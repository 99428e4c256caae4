/*
 * Gives each chat user a name color that stays the same while the user holds it. Colors are handed
 * out first come, first served, in the fixed order of m_colorPool, and recorded by user id. Once
 * the ten listed colors run out, random colors are made. ReleaseColorForUser returns a user's
 * color to the end of the pool.
 */
using System.Collections.Generic;
using Assets.Code.Chat;
using UnityEngine;

namespace Assets.Code.Game.UI.Chat.Conversation
{
    public class ChatUserColorManager
    {
        /// <summary>
        /// Divides 0–255 channel values down to Unity's 0–1 color range.
        /// </summary>
        private static float ratio = 255f;
        private static Color red1 = new Color(247f/ratio, 90f/ratio, 90f/ratio);
        private static Color red2 = new Color(255f/ratio, 140f/ratio, 140f/ratio);
        private static Color blue1 = new Color(89f/ratio, 173f/ratio, 255f/ratio);
        private static Color blue2 = new Color(52f/ratio, 255f/ratio, 255f/ratio);
        private static Color green1 = new Color(148f/ratio, 204f/ratio, 135f/ratio);
        private static Color green2 = new Color(118f/ratio, 255f/ratio, 85f/ratio);
        private static Color orange = new Color(255f/ratio, 174f/ratio, 75f/ratio);
        private static Color yellow = new Color(255f/ratio, 255f/ratio, 104f/ratio);
        private static Color rose = new Color(255f/ratio, 154f/ratio, 240f/ratio);
        private static Color violet = new Color(202f/ratio, 110f/ratio, 255f/ratio);

        private List<Color> m_colorPool = new List<Color>()
        {
            blue2,
            green2,
            orange,
            rose,
            yellow,
            violet,
            red1,
            blue1,
            green1,
            red2,
        };

        private Dictionary<string, Color> m_colorByChatUserId = new Dictionary<string, Color>();

        /// <summary>
        /// Sent messages are colored by their target and received ones by their sender, so a
        /// conversation partner keeps one color in both directions. Any other direction is white
        /// and takes no pool color.
        /// </summary>
        public Color GetColorForMessage(ChatMessage m)
        {
            Color color;

            switch (m.Type)
            {
                case ChatMessage.Direction.Send:
                    color = GetColorForChatUserId(m.Target.NameUID);
                    break;

                case ChatMessage.Direction.Receive:
                    color = GetColorForChatUserId(m.Sender.NameUID);
                    break; ;

                default:
                    color = Color.white;
                    break;
            }

            return color;
        }

        //When a user leave conv, release the color so the next time someone come, it have a maximum of color he his speaking with

        public void ReleaseColorForUser(string userId)
        {
            if (m_colorByChatUserId.ContainsKey(userId))
            {
                var color = m_colorByChatUserId[userId];
                m_colorByChatUserId.Remove(userId);
                // Appending puts the released color behind every unused one. A released random
                // color joins the pool too, so the pool can grow past ten.
                m_colorPool.Add(color);
            }
        }

        private Color GetColorForChatUserId(string userId)
        {
            Color color = Color.white;

            if (m_colorByChatUserId.ContainsKey(userId))
            {
                color = m_colorByChatUserId[userId];
            }
            else
            {
                // Example: the first new user takes blue2 and the second takes green2. A known
                // user gets the recorded color again without touching the pool.
                if (m_colorPool.Count > 0)
                {
                    color = m_colorPool[0];
                    m_colorPool.RemoveAt(0);
                }
                else
                {
                    // Random hue, saturation 0.6–0.65 and value 0.6–1.
                    color = Random.ColorHSV(0f, 1f, .6f, .65f, .6f, 1f);
                }

                m_colorByChatUserId.Add(userId, color);
            }

            return color;
        }
    }
}
