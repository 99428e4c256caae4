/*
 * Chat message records, each holding sender, target, text, creation time and a direction kind. The
 * two challenge subclasses fix that kind through the base constructor, to ChallengeSent or
 * ChallengeReceived, and add the callbacks the challenge UI needs: cancel for a sent one, accept
 * and reject for a received one.
 */
using System;
using UnityEngine;

namespace Assets.Code.Chat
{
    public class ChatMessage
    {
        public readonly ChatUser Sender;
        public readonly ChatUser Target;
        public readonly string Text;
        public readonly DateTime Date;
        public readonly Direction Type;
        public static Color defaultcolor = Color.white;
        /// <summary>
        /// Mutable display colour, which starts white for every new message.
        /// </summary>
        public Color Color = Color.white;

        public ChatMessage(ChatUser sender, ChatUser target, string text, Direction type)
        {
            Sender = sender;
            Target = target;
            Text = text;
            // Stamped with local time when the object is built, not when the message travelled.
            Date = DateTime.Now;
            Type = type;
        }

        /// <summary>
        /// For messages with no sender or target; both are left null.
        /// </summary>
        public ChatMessage(string text, Direction type) : this(null, null, text, type)
        {
        }

        public enum Direction
        {
            Send,
            Receive,
            ChallengeSent,
            ChallengeReceived,
            YourTurn
        }
    }

    public class ChatMessageChallengeSent : ChatMessage
    {
        public readonly Action onCancel;

        public ChatMessageChallengeSent(ChatUser sender, ChatUser target, string text, Action onCancel) : base(sender
            , target, text, Direction.ChallengeSent)
        {
            this.onCancel = onCancel;
        }
    }

    public class ChatMessageChallengeReceived : ChatMessage
    {
        public readonly Action onAccept;
        public readonly Action onReject;

        public ChatMessageChallengeReceived(ChatUser sender, ChatUser target, string text, Action onAccept,
            Action onReject) : base(sender, target, text, Direction.ChallengeReceived)
        {
            this.onAccept = onAccept;
            this.onReject = onReject;
        }
    }
}
