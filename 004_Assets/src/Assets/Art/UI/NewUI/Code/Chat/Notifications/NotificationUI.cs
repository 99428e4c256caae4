/*
 * Builds and manages the stack of chat and server notifications shown under one content transform.
 * Each Add method makes its notification through AddNotification, which sets fade timings, parents
 * it under m_content and wraps the optional click callback. The Add method then binds its own
 * accept, reject or cancel callbacks. Remove methods find live notifications by component type and
 * user name and destroy them. Server messages go through ReplaceOrAddNotification, which keeps one
 * live notification per key. Awake swaps in mobile prefabs before any notification exists, and
 * Update lets the Return key click the newest notification.
 */
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using static Pelnerix.OMG.OmgPublicProtocol;
using Assets.Code.Chat;
using Assets.Code.Core.Extensions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using GameObjectExtensions = Pelnerix.Framework.Helpers.Extensions.GameObjectExtensions;

namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
    public class NotificationUI : MonoBehaviourUI
    {
        [SerializeField]
        GameObject m_view;

        [Header("Templates")]
        [SerializeField]
        ServerNotification m_serverNotificationPrefab;

        [SerializeField]
        GameActionNotification m_gameActionNotificationPrefab;

        [SerializeField]
        ChatMessageNotification m_messagePrefab;

        [SerializeField]
        ChatInvitationNotification m_invitPrefab;

        [SerializeField]
        ChatInvitationSentNotification m_invitSentPrefab;

        [SerializeField]
        ChatReceivedDefyNotification m_defyPrefab;

        [SerializeField]
        ChatSentDefyNotification m_sentDefyPrefab;

        [SerializeField]
        ReDefyProposalNotification m_rematchProposalPrefab;

        [SerializeField]
        InvitationToWatchNotification m_inviteToWatchPrefab;

        [SerializeField]
        RectTransform m_content;

        [Header("Mobile")]
        [SerializeField]
        ChatReceivedDefyNotification m_defyPrefabMobile;

        [SerializeField]
        ChatSentDefyNotification m_sentDefyPrefabMobile;

        [SerializeField]
        GameActionNotification m_gameActionNotificationPrefabMobile;

        [SerializeField]
        ChatInvitationNotification m_invitPrefabMobile;

        [SerializeField]
        ReDefyProposalNotification m_rematchProposalPrefabMobile;

        [SerializeField]
        InvitationToWatchNotification m_inviteToWatchPrefabMobile;

        [Header("Settings")]
        [SerializeField]
        float m_fadingDuration = .2f;

        [SerializeField]
        float m_fadingScrollDuration = .1f;

        void Awake()
        {
            // Clear runs before the platform check, so children left under m_content in the scene
            // are removed on every platform.
            Clear();

            if (Application.isMobilePlatform == false)
                return;

            // Only these six prefabs have mobile variants; the server, message and sent-invitation
            // prefabs are the same everywhere. The Add methods read these fields at call time, so
            // the swap covers every notification created after Awake.
            m_defyPrefab = m_defyPrefabMobile;
            m_sentDefyPrefab = m_sentDefyPrefabMobile;
            m_gameActionNotificationPrefab = m_gameActionNotificationPrefabMobile;
            m_invitPrefab = m_invitPrefabMobile;
            m_rematchProposalPrefab = m_rematchProposalPrefabMobile;
            m_inviteToWatchPrefab = m_inviteToWatchPrefabMobile;

        }

        public void ActivateView(bool activate)
        {
            m_view.SetActive(activate);
        }

        public void RemoveChallengedBy(string userName)
        {
            // Every match is removed, not just the first, and matching is by exact NameUID.
            // Destroy is deferred to the end of the frame, so the destroyed notifications still
            // count as children until then.
            m_content
            .AllChildren<ChatReceivedDefyNotification>()
            .Where(n => n.FromUser.NameUID == userName)
            .ForEach(n => Destroy(n.gameObject));
        }

        public void RemoveChallenged(string userName)
        {
            // AddSendDefy passes the target user to SetFromUser, so FromUser on a sent challenge
            // is the recipient, and userName here is the user who was challenged.
            m_content
            .AllChildren<ChatSentDefyNotification>()
            .Where(n => n.FromUser.NameUID == userName)
            .ForEach(n => Destroy(n.gameObject));
        }

        public void EnableChallenges(bool enable)
        {
            // Only received challenges are affected; rematch proposals keep their own accept
            // state.
            m_content
            .AllChildren<ChatReceivedDefyNotification>()
            .ForEach(n => n.EnableAccept(enable));
        }

        public void AddGameAction(long externalId, string externalType, UnityAction<GameActionNotification> onClick = null)
        {
            var notif = AddNotification(m_gameActionNotificationPrefab, onClick);
            notif.SetGameAction(externalId, externalType);
        }

        public void AddPendingOrderConsumed(long orderId, Assets.Code.Core.Haapi.model.shop.Article article, UnityAction<GameActionNotification> onClick = null)
        {
            var notif = AddNotification(m_gameActionNotificationPrefab, onClick);
            notif.SetOrder(orderId, article);
        }

        public void AddInvitation(ChatUser from, UnityAction onAccept, UnityAction onReject, UnityAction<ChatInvitationNotification> onClick = null)
        {
            var notif = AddNotification(m_invitPrefab, from, onClick);
            // Closing and rejecting both call onReject, so dismissing an invitation counts as
            // rejecting it.
            notif.onClickClose.AddListener(onReject);
            notif.onClickAccept.AddListener(onAccept);
            notif.onClickReject.AddListener(onReject);
        }


        public void RemoveInvitation(string userName)
        {
            m_content
            .AllChildren<ChatInvitationNotification>()
            .Where(n => n.FromUser.NameUID == userName)
            .ForEach(n => Destroy(n.gameObject));
        }

        public void AddInvitationSent(ChatUser to, UnityAction onCancel, UnityAction<ChatInvitationNotification> onClick = null)
        {
        }

        public void AddReceiveDefy(ChatUser from, UnityAction onAccept, UnityAction onReject, UnityAction<ChatReceivedDefyNotification> onClick = null)
        {
            var notif = AddNotification(m_defyPrefab, from, onClick);
            notif.onClickClose.AddListener(onReject);
            notif.onClickAccept.AddListener(onAccept);
            notif.onClickReject.AddListener(onReject);
        }

        public void AddSendDefy(ChatUser to, UnityAction onCancel, UnityAction<ChatSentDefyNotification> onClick = null)
        {
            // Close and cancel both call onCancel, and the target user is stored as FromUser.
            var notif = AddNotification(m_sentDefyPrefab, to, onClick);
            notif.onClickClose.AddListener(onCancel);
            notif.onClickCancel.AddListener(onCancel);
        }

        /// <summary>
        /// Maps a replace key to the server notification currently shown for it. An entry whose
        /// object was destroyed compares equal to null under Unity's equality and is treated as
        /// absent.
        /// </summary>
        readonly Dictionary<string, AbstractNotification> _replacableNotification = new Dictionary<string, AbstractNotification>();

        public void AddServerMessage(string text, ServiceMessage.Types.MessageType messageType, string typeToReplace)
        {
            // If a live notification already has the same typeToReplace, it is reused and its text
            // and color are overwritten instead of stacking a new one. A null or empty key always
            // creates a new notification.
            var notif = ReplaceOrAddNotification(m_serverNotificationPrefab, null, typeToReplace);
            notif.SetText(text, messageType);
        }

        public void AddReDefyProposal(ChatUser from, UnityAction onAccept, UnityAction onReject, UnityAction<ReDefyProposalNotification> onClick = null)
        {
            var notif = AddNotification(m_rematchProposalPrefab, from, onClick);
            notif.onClickClose.AddListener(onReject);
            notif.onClickAccept.AddListener(onAccept);
            notif.onClickReject.AddListener(onReject);
        }

        public void AddInvitationToWatch(ChatUser from, UnityAction onAccept)
        {
            var notif = AddNotification(m_inviteToWatchPrefab, from, null);
            notif.onClickAccept.AddListener(onAccept);
        }

        T ReplaceOrAddNotification<T>(T prefab, UnityAction<T> onClick = null, string typeToReplace = null) where T : AbstractNotification
        {
            // A new notification is created when no key is given, no entry exists, the entry was
            // destroyed, or the entry is not a T. Otherwise the existing one is returned
            // unchanged. Example: two calls in a row with key "x": the first registers
            // notification A, and the second finds A alive and of type T and returns A, so only
            // one panel shows.
            AbstractNotification previousNotif = null;
            // see if we have a previous notif of the same type in ongoing 
            if (typeToReplace == null || (
                !_replacableNotification.TryGetValue(typeToReplace, out previousNotif) ||
                previousNotif == null ||
                previousNotif is T == false
            ))
            {
                // close the one we have
                if (previousNotif != null)
                    previousNotif.Close();

                // we try to create another notif
                var notif = AddNotification(prefab, onClick);
                if (!string.IsNullOrEmpty(typeToReplace))
                {
                    // and add to the registry
                    if (!_replacableNotification.ContainsKey(typeToReplace))
                    {
                        _replacableNotification.Add(typeToReplace, notif);
                    }
                    else
                    {
                        _replacableNotification[typeToReplace] = notif;
                    }
                    // Clicking close drops the key, so the next message with that key creates a
                    // fresh notification.
                    notif.onClickClose.AddListener(() => _replacableNotification.Remove(typeToReplace));
                }

                // so that it is returned eventually
                previousNotif = notif;
            }

            // In the reuse branch previousNotif passed the is-T test, and in the create branch it
            // holds the new T, so this cast does not yield null.
            return previousNotif as T;
        }

        T AddNotification<T>(T prefab, UnityAction<T> onClick = null) where T : AbstractNotification
        {
            // Fade durations are copied onto each instance, so later changes to the settings reach
            // only new notifications.
            var notif = Instantiate(prefab);
            notif.FadingDuration = m_fadingDuration;
            notif.FadingScrollDuration = m_fadingScrollDuration;
            // The wrapper closes over the new instance, so the caller's callback receives the
            // notification that was clicked.
            if (onClick != null)
                notif.onClick.AddListener(() => onClick(notif));

            // Activation happens before the chat overload calls SetFromUser, so the instance's
            // Awake has already run when the caller configures it.
            notif.gameObject.SetActive(true);
            // SetParent keeps the world position by default, so local position and scale are reset
            // to place the notification at the content origin with unit scale. It is appended as
            // the last child, which Update relies on.
            notif.transform.SetParent(m_content);
            notif.transform.localPosition = Vector3.zero;
            notif.transform.localScale = Vector3.one;
            return notif;
        }

        T AddNotification<T>(T prefab, ChatUser from, UnityAction<T> onClick = null) where T : AbstractChatNotification
        {
            var notif = AddNotification(prefab, onClick);
            // The Remove methods filter on FromUser, so it is set here for every chat
            // notification.
            notif.SetFromUser(from);
            return notif;
        }

        public void Clear()
        {
            // Removes every notification, including registered server ones; their registry entries
            // then compare equal to null and are replaced on the next message.
            m_content.DestroyAllChildren();
        }


        void Update()
        {
            // The last child is the most recently added notification, because AddNotification
            // appends each new one at the end.
            if (Input.GetKeyDown(KeyCode.Return) && m_content.childCount > 0)
            {
                var lastChild = m_content.GetChild(m_content.childCount - 1);
                if(lastChild == null)
                    return;
            
                // Children without an AbstractNotification are skipped rather than clicked.
                var control = lastChild.GetComponent<AbstractNotification>();
                if(control == null)
                    return;

                // Invokes the click event directly, so Return acts like clicking the newest
                // notification wherever the pointer is.
                control.onClick.Invoke();
            }
        }
    }
}
