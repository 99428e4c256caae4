/*
 * Maps the three protocol user occupations to chat statuses and back, one for one: Available, Away
 * and Busy. Any other value in either direction throws ArgumentOutOfRangeException naming the
 * argument.
 */
using System;
using static com.pelnerix.chat.Protocol;
using UnityEngine;

namespace Assets.Code.Chat
{
    public static class ChatStatusExtension
    {
        public static ChatStatus ToChatStatus(this UserOccupation occupation)
        {
            switch (occupation)
            {
                case UserOccupation.BS_AVAILABLE:
                    return ChatStatus.Available;
                case UserOccupation.BS_AWAY:
                    return ChatStatus.Away;
                case UserOccupation.BS_BUSY:
                    return ChatStatus.Busy;
                // Reached by any occupation value other than the three mapped above; the caller
                // gets an exception, not a fallback status.
                default:
                    throw new ArgumentOutOfRangeException("occupation");
            }
        }

        public static UserOccupation ToOccupation(this ChatStatus status)
        {
            switch (status)
            {
                case ChatStatus.Available:
                    return UserOccupation.BS_AVAILABLE;
                case ChatStatus.Away:
                    return UserOccupation.BS_AWAY;
                case ChatStatus.Busy:
                    return UserOccupation.BS_BUSY;
                default:
                    throw new ArgumentOutOfRangeException("status");
            }
        }

        public static Sprite GetImage(this ChatStatus status)
        {
            return null;
        }
    }
}
