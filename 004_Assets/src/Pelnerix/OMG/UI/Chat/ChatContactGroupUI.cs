/*
 * Shows one collapsible group of chat contacts. The group stores every contact by its `NameUID`,
 * filters them by name, online state and watching flag, and sorts the rest with online contacts
 * first and then by name. When `Initialize` gets a prefab, list items come from a pool and only
 * the items near the visible area exist: `Update` releases items that scroll out, adds one item
 * per frame at each visible edge, and sizes a top and a bottom spacer to stand in for the rows
 * that have no item. Every change to the content goes through `OnItemsChanged`, which refilters,
 * resorts, resizes and schedules a layout rebuild. Clicks on items are re-raised as contact
 * events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.UI.Chat;
using Assets.Code.Chat;
using Assets.Code.Core.Extensions;
using UnityEngine;
using UnityEngine.UI;

namespace Pelnerix.OMG.UI.Chat
{
    public class ChatContactGroupUI : MonoBehaviour
    {
        /// <summary>
        /// Each field is 1, 0 or -1: whether one edge of a rect lies above the top of the visible
        /// area, inside it, or below its bottom.
        /// </summary>
        private class RelativePositionResult
        {
            /// <summary>
            /// The result is 1 when even the bottom edge is above the visible area and -1 when even
            /// the top edge is below it, so the whole rect is off screen. Any overlap gives 0.
            /// </summary>
            public int Global
            {
                get
                {
                    if (Bottom > 0)
                    {
                        return 1;
                    }

                    if (Top < 0)
                    {
                        return -1;
                    }

                    return 0;
                }
            }

            public int Top;
            public int Bottom;
        }

        public delegate string TitleFunc(IEnumerable<ChatUser> users);

        public event Action<Assets.Code.Game.UI.Chat.ContactList.Contact> OnContactClick;
        public event Action<Assets.Code.Game.UI.Chat.ContactList.Contact> OnContactRightClick;

        //Unity Header
        [SerializeField]
        [Header("Header")]
        private Text m_title;

        [SerializeField]
        private Button m_titleButton;

        //Unity Content
        [SerializeField]
        [Header("Content")]
        private LayoutElement m_contentElement;

        [SerializeField]
        private RectTransform m_content;

        [SerializeField]
        private ContextMenuUI m_contextMenu;

        //Unity Optims
        [Header("Placebo")]
        [SerializeField]
        private LayoutElement m_topPlacebo;

        [SerializeField]
        private LayoutElement m_bottomPlacebo;

        /// <summary>
        /// This is the fold tween time in seconds, passed to `LeanTween.value`.
        /// </summary>
        [SerializeField]
        private float m_foldDuration = 0.1f;

        //private data values
        private string m_groupKey = string.Empty;
        private bool m_autoHideWhenEmpty;
        private TitleFunc m_titleFunc;
        private bool m_folded;
        /// <summary>
        /// This is the grandparent's `RectTransform`, set in `Start`. `RelativePosition` treats it
        /// as the visible window when it decides which items exist.
        /// </summary>
        private RectTransform m_destRectTransform;

        //Optim values
        private AbstractContactItemUI m_prefab;
        /// <summary>
        /// This is true only when `Initialize` got a prefab. It turns on pooling and the
        /// spacer-based windowing; without it, the group shows only the `UI` items that its
        /// contacts already carry.
        /// </summary>
        private bool m_activeOptim;
        private ComponentPool<AbstractContactItemUI> m_pool;
        /// <summary>
        /// Every row is assumed to have this height, taken from the prefab's `LayoutElement`. The
        /// spacer heights are multiples of it.
        /// </summary>
        private float m_contactUIPreferedHeight;

        //Contents values
        private readonly IDictionary<string, Assets.Code.Game.UI.Chat.ContactList.Contact> m_allContacts = new Dictionary<string, Assets.Code.Game.UI.Chat.ContactList.Contact>();
        /// <summary>
        /// These are the contacts that pass the filters, in sorted order. Sibling indices and the
        /// displayed range refer to this list, not to `m_allContacts`.
        /// </summary>
        private List<Assets.Code.Game.UI.Chat.ContactList.Contact> m_displayableContact = new List<Assets.Code.Game.UI.Chat.ContactList.Contact>();
        /// <summary>
        /// These mark the inclusive run of `m_displayableContact` that currently has items, or -1
        /// when no item exists. `FilterContact` resets them, which makes `Update` seed the window
        /// again.
        /// </summary>
        private int m_displayedItemStartIndex = -1;
        private int m_displayedItemEndIndex = -1;
        /// <summary>
        /// This lists the `NameUID`s in the order they were added, so that `Add` can evict the
        /// oldest contact once `Limit` is reached.
        /// </summary>
        private readonly List<string> m_itemByArrivedOrder = new List<string>();

        //Sorting values
        private bool m_markAsUpdateLayout;

        private string m_filterText = string.Empty;
        private bool m_hideDisconnected;
        private bool m_showOnlySpectator;
        private int m_limit = int.MaxValue;

        public string GroupKey => m_groupKey;

        /// <summary>
        /// Changing the limit does not trim the group at once; the next `Add` evicts at most one
        /// contact.
        /// </summary>
        public int Limit
        {
            get { return m_limit; }
            set { m_limit = value; }
        }

        /// <summary>
        /// Each assignment refilters the list, even when the value has not changed, unlike the two
        /// flags below.
        /// </summary>
        public string FilterText
        {
            set
            {
                m_filterText = value;
                OnItemsChanged();
            }
        }

        public bool HideDisconnected
        {
            set
            {
                if (m_hideDisconnected != value)
                {
                    m_hideDisconnected = value;
                    OnItemsChanged();
                }
            }
        }

        public bool ShowOnlySpectator
        {
            set
            {
                if (m_showOnlySpectator != value)
                {
                    m_showOnlySpectator = value;
                    OnItemsChanged();
                }
            }
        }

        private void Awake()
        {
            m_titleButton.onClick.AddListener(Foldout);
        }

        private void Start()
        {
            ComputeContentHeight();
            // The visible area is looked up once, here. `Update` runs after `Start`, so the field
            // is set before it is first read.
            m_destRectTransform = transform.parent.parent.GetComponent<RectTransform>();
        }

        private void Update()
        {
            // The windowing runs only with pooling. Each frame it trims the items that are off
            // screen, then grows the window by at most one row at each end, then resizes the
            // spacers.
            if (m_activeOptim)
            {
                for (int i = 0; i < m_displayableContact.Count; i++)
                {
                    Assets.Code.Game.UI.Chat.ContactList.Contact contact = m_displayableContact[i];
                    AbstractContactItemUI contactUI = contact.UI;

                    if (contactUI == null || !contactUI.isActiveAndEnabled)
                    {
                        continue;
                    }

                    // An item is released only when it lies wholly above or wholly below the
                    // visible area; any overlap keeps it.
                    RelativePositionResult relativePosition = RelativePosition(contact.UI.GetComponent<RectTransform>(), m_destRectTransform);

                    if (relativePosition.Global > 0)
                    {
                        ReleaseContactUi(contact);
                    }


                    if (relativePosition.Global < 0)
                    {
                        ReleaseContactUi(contact);
                    }
                }

                // Releasing items can empty the window or leave gaps. The run is measured again
                // from the items that still exist.
                ComputeStartAndEndDisplayedIndex();

                //init displayed content
                if (m_displayedItemStartIndex < 0 && m_displayableContact.Count > 0)
                {
                    // No item exists, so the loop below grows the top spacer one row height at a
                    // time until the bottom spacer's top edge is no longer above the visible area.
                    // That row is the first one on screen, and a single item is created there.
                    RelativePositionResult relativePosition = RelativePosition(m_bottomPlacebo.GetComponent<RectTransform>(), m_destRectTransform);
                    m_displayedItemStartIndex = 0;

                    for (int i = 0; i < m_displayableContact.Count; i++)
                    {
                        // A value of 0 or less means the bottom spacer's top edge is inside or
                        // below the visible area. At that point the rows pushed down by the top
                        // spacer have reached the screen.
                        if (relativePosition.Top <= 0)
                        {
                            break;
                        }

                        // The layout is rebuilt right away so that the next `RelativePosition`
                        // call measures the new spacer height in this same frame.
                        m_topPlacebo.preferredHeight = i * m_contactUIPreferedHeight;
                        m_displayedItemStartIndex = i;
                        LayoutRebuilder.ForceRebuildLayoutImmediate(m_content);
                        relativePosition = RelativePosition(m_bottomPlacebo.GetComponent<RectTransform>(), m_destRectTransform);
                    }

                    m_displayedItemEndIndex = m_displayedItemStartIndex;
                    Assets.Code.Game.UI.Chat.ContactList.Contact contact = m_displayableContact[m_displayedItemStartIndex];
                    CreateContactUi(contact);
                }
                else
                {
                    // If the top spacer is not wholly above the visible area, the empty rows above
                    // the window are on screen, so one item is added before the first existing
                    // item, at sibling index 1.
                    RelativePositionResult relativePosition = RelativePosition(m_topPlacebo.GetComponent<RectTransform>(), m_destRectTransform);

                    if (relativePosition.Global <= 0)
                    {
                        if (m_displayedItemStartIndex > 0)
                        {
                            Assets.Code.Game.UI.Chat.ContactList.Contact nextContact = m_displayableContact[m_displayedItemStartIndex - 1];
                            CreateContactUi(nextContact, atEnd: false);
                            m_displayedItemStartIndex--;
                        }
                    }

                    // The bottom spacer is handled the same way: when it is not wholly below the
                    // visible area, one item is appended after the last existing item.
                    relativePosition = RelativePosition(m_bottomPlacebo.GetComponent<RectTransform>(), m_destRectTransform);

                    if (relativePosition.Global >= 0)
                    {
                        if (m_displayedItemEndIndex < m_displayableContact.Count - 1)
                        {
                            Assets.Code.Game.UI.Chat.ContactList.Contact prevContact = m_displayableContact[m_displayedItemEndIndex + 1];
                            CreateContactUi(prevContact);
                            m_displayedItemEndIndex++;
                        }
                    }
                }

                // The spacers stand in for the rows that have no item. For example, with 50
                // contacts of height 40 and items 10 to 19, the top spacer is 10 × 40 = 400 and
                // the bottom spacer is (49 − 19) × 40 = 1200.
                m_topPlacebo.preferredHeight = m_displayedItemStartIndex > 0
                    ? m_displayedItemStartIndex * m_contactUIPreferedHeight
                    : 0;
                m_bottomPlacebo.preferredHeight = m_displayedItemEndIndex >= 0 && m_displayedItemStartIndex >= 0
                    ? (m_displayableContact.Count - 1 - m_displayedItemEndIndex) * m_contactUIPreferedHeight
                    : 0;
            }

            // This runs every frame. Without pooling it does nothing unless a rebuild was
            // requested through `m_markAsUpdateLayout`.
            ComputeContentHeight();
        }

        /// <summary>
        /// Each call flips the fold state and tweens the content height to 0, or back to the
        /// content's current height. Folding hides the content only after the tween ends. Unfolding
        /// shows it when the tween starts, so the rows are visible while the height grows.
        /// </summary>
        private void Foldout()
        {
            m_folded = !m_folded;

            float height = m_folded ? 0 : m_content.rect.height;
            LTDescr foldout = LeanTween.value(gameObject, h => { m_contentElement.preferredHeight = h; }, m_contentElement.preferredHeight, height, m_foldDuration);

            if (m_folded)
            {
                foldout.setOnComplete(DisableContentElement);
            }
            else
            {
                foldout.setOnStart(EnableContentElement);
            }
        }

        /// <summary>
        /// Call this before the group is used. A non-null prefab creates the pool and turns on
        /// windowing; no prefab leaves `m_pool` null. The call ends with a full refresh, so the
        /// title and the list reflect any contacts added before it.
        /// </summary>
        public void Initialize(TitleFunc titleFunc, string groupKey = "", bool autoHide = false, AbstractContactItemUI prefab = null)
        {
            m_titleFunc = titleFunc;
            m_groupKey = groupKey;
            m_autoHideWhenEmpty = autoHide;
            m_prefab = prefab;

            if (m_prefab != null)
            {
                m_activeOptim = true;
                m_pool = new ComponentPool<AbstractContactItemUI>("chatPool_contactItemUI", prefab);
                m_contactUIPreferedHeight = m_prefab.GetComponent<LayoutElement>().preferredHeight;
            }

            OnItemsChanged();
        }

        private void OnDestroy()
        {
            if (m_pool != null)
            {
                m_pool.destroy();
            }
        }

        //ALERT: This method never call OnItemChange, If the Group need it you must do by yourself
        public bool Contains(string userName)
        {
            return m_allContacts.ContainsKey(userName);
        }

        /// <summary>
        /// This returns null for an unknown name instead of throwing.
        /// </summary>
        public ChatUser Get(string userName)
        {
            Assets.Code.Game.UI.Chat.ContactList.Contact contact = m_allContacts.GetIfExists(userName);

            return contact == null ? null : contact.User;
        }

        public void Add(Assets.Code.Game.UI.Chat.ContactList.Contact contact)
        {
            // At the limit the oldest contact is removed first. The check counts the contacts in
            // the group.
            if (m_itemByArrivedOrder.Count > 0 && m_allContacts.Count >= m_limit)
            {
                // With a `Limit` of 0 or less, the first contact is still added, because the
                // arrival list is empty at that point. Every later add then evicts it, so one
                // contact remains.
                string nameUID = m_itemByArrivedOrder[0];
                // The removal is silent, because the refresh at the end of `Add` covers both the
                // eviction and the new contact.
                Remove(nameUID, true);
            }

            // `Dictionary.Add` throws `ArgumentException` when the `NameUID` is already in the
            // group.
            m_allContacts.Add(contact.User.NameUID, contact);
            m_itemByArrivedOrder.Add(contact.User.NameUID);
            OnItemsChanged();
        }

        /// <summary>
        /// An unknown uid is ignored. The contact leaves all three collections and its item is
        /// released. With `silent`, the caller must refresh the group itself.
        /// </summary>
        public void Remove(string userUID, bool silent = false)
        {
            Assets.Code.Game.UI.Chat.ContactList.Contact contact = m_allContacts.GetIfExists(userUID);

            if (contact != null)
            {
                m_allContacts.Remove(userUID);
                m_itemByArrivedOrder.Remove(userUID);
                m_displayableContact.Remove(contact);
                ReleaseContactUi(contact);

                if (!silent)
                {
                    OnItemsChanged();
                }
            }
        }

        /// <summary>
        /// Title, filter, sort, auto-hide and height always run in this order. `noFilterCompute`
        /// skips filtering only while neither the hide-disconnected nor the spectator-only filter
        /// is on.
        /// </summary>
        public void OnItemsChanged(bool noFilterCompute = false)
        {
            RefreshTitleText();
            bool hasContact = m_allContacts.Any();

            if (hasContact)
            {
                if (m_hideDisconnected || m_showOnlySpectator || !noFilterCompute)
                {
                    FilterContact();
                }

                SortDisplayedContacts();
            }

            // Auto-hide turns the whole group off when it has no contacts, even if the group is
            // folded.
            if (m_autoHideWhenEmpty)
            {
                gameObject.SetActive(hasContact);
            }

            //UpdateLayout Request
            m_markAsUpdateLayout = true;

            // `ComputeContentHeight` clears the flag, so setting it again afterwards makes the
            // next `Update` rebuild once more, after the rest of this frame's changes.
            ComputeContentHeight();
            m_markAsUpdateLayout = true;
        }

        /// <summary>
        /// The list is rebuilt from all contacts. Offline contacts are dropped when hiding
        /// disconnected users, and contacts that are not watching are dropped in spectator-only
        /// mode. The rest must match `m_filterText` on their display name.
        /// </summary>
        private void FilterContact()
        {
            // Every current item is released first. With pooling, this sends all items back to the
            // pool. Without pooling, the items are only hidden and detached, and the contacts keep
            // them, so `SortDisplayedContacts` can show them again.
            m_displayableContact.ForEach(ReleaseContactUi);
            m_displayableContact = m_allContacts.Values.Where(
                c =>
                {
                    if (m_hideDisconnected && c.Offline)
                    {
                        return false;
                    }

                    if (m_showOnlySpectator && !c.IsWatching)
                    {
                        return false;
                    }

                    return StringUtility.ContainsIgnoreCaseAndAccent(c.User.DisplayedName, m_filterText);
                })
                .ToList();

            // Resetting the range makes the pooled `Update` seed a new window for the filtered
            // list.
            m_displayedItemStartIndex = -1;
            m_displayedItemEndIndex = -1;
        }

        /// <summary>
        /// After sorting, the contacts that have items are placed in list order at consecutive
        /// sibling indices. Contacts inside the displayed range that have no item get a new one.
        /// </summary>
        private void SortDisplayedContacts()
        {
            m_displayableContact.Sort(Comparer);
            // Sibling index 0 is kept for the first child of the content, so the rows start at 1.
            int friendGroupIndex = 1;

            for (int i = 0; i < m_displayableContact.Count; i++)
            {
                if (m_displayableContact[i].UI)
                {
                    if (m_displayableContact[i].UI.transform.parent != m_content)
                    {
                        m_displayableContact[i].UI.transform.SetParent(m_content, Vector3.zero, Vector3.one);
                    }

                    if (!m_displayableContact[i].UI.gameObject.activeSelf)
                    {
                        m_displayableContact[i].UI.gameObject.SetActive(true);
                    }

                    if (m_displayableContact[i].UI.transform.GetSiblingIndex() != friendGroupIndex)
                    {
                        m_displayableContact[i].UI.transform.SetSiblingIndex(friendGroupIndex);
                    }

                    friendGroupIndex++;
                }
                else if (i >= m_displayedItemStartIndex && i <= m_displayedItemEndIndex)
                {
                    // After `FilterContact` the range is -1, so this creates nothing until
                    // `Update` seeds the window. Without pooling the range is never set, so this
                    // line never runs.
                    CreateContactUi(m_displayableContact[i], friendGroupIndex);
                    friendGroupIndex++;
                }
            }
        }

        /// <summary>
        /// With pooling, the height is the two spacers plus the items that exist. If that is less
        /// than one row height per displayable contact, the shortfall is added to the bottom
        /// spacer. Without pooling, the layout is rebuilt and measured only when a rebuild was
        /// requested.
        /// </summary>
        private void ComputeContentHeight()
        {
            if (m_activeOptim)
            {
                float sum = 0;
                m_displayableContact.ForEach(
                    a =>
                    {
                        if (a.UI)
                        {
                            sum += a.UI.GetComponent<LayoutElement>().preferredHeight;
                        }
                    });

                float desiredHeight = m_topPlacebo.preferredHeight + m_bottomPlacebo.preferredHeight + sum;
                m_contentElement.preferredHeight = m_folded ? 0 : desiredHeight;

                // For example, 5 contacts of height 40 need 200. With both spacers at 0 and no
                // item yet, the bottom spacer grows by 200.
                if (desiredHeight < m_displayableContact.Count * m_contactUIPreferedHeight)
                {
                    m_bottomPlacebo.preferredHeight += m_displayableContact.Count * m_contactUIPreferedHeight - desiredHeight;
                }
            }
            else
            {
                if (m_markAsUpdateLayout)
                {
                    LayoutRebuilder.ForceRebuildLayoutImmediate(m_content);
                    float heightContent = m_folded ? 0 : m_content.rect.height;
                    m_contentElement.preferredHeight = heightContent;
                }
            }

            m_markAsUpdateLayout = false;
        }

        /// <summary>
        /// Without a title function, the title is "Group " followed by the GameObject's name.
        /// Otherwise the function receives all contacts, not only the filtered ones.
        /// </summary>
        private void RefreshTitleText()
        {
            if (m_titleFunc == null)
            {
                m_title.text = "Group " + name;
            }
            else
            {
                m_title.text = m_titleFunc(m_allContacts.Values.Select(c => c.User));
            }
        }

        #region DisplayableContent

        /// <summary>
        /// Online contacts come before offline ones. Ties are broken by the lower-cased display
        /// name using `string.CompareTo`. For example, an online "bob" sorts before an offline
        /// "Alice".
        /// </summary>
        private int Comparer(Assets.Code.Game.UI.Chat.ContactList.Contact a, Assets.Code.Game.UI.Chat.ContactList.Contact b)
        {
            int value1 = a.Offline ? 1 : 0;
            int value2 = b.Offline ? 1 : 0;

            if (value1 > value2)
            {
                return 1;
            }

            if (value1 < value2)
            {
                return -1;
            }

            return a.User.DisplayedName.ToLower().CompareTo(b.User.DisplayedName.ToLower());
        }

        /// <summary>
        /// This is used only with pooling, because it takes the item from `m_pool`. The item is
        /// bound to the user, put under the content, and then assigned to `contact.UI`, whose
        /// setter applies the contact's stored state to it.
        /// </summary>
        private void CreateContactUi(Assets.Code.Game.UI.Chat.ContactList.Contact contact, int siblingIndex = -1, bool atEnd = true)
        {
            bool created;
            AbstractContactItemUI contactUI = m_pool.getFreeItem(out created);
            contactUI.Initialize(contact.User);
            contactUI.gameObject.SetActive(true);

            //Set as child of the group
            contactUI.transform.SetParent(m_content, Vector3.zero, Vector3.one);
            // An explicit index wins. Otherwise, `atEnd` appends before the last child and `atEnd:
            // false` inserts at index 1. For example, with 4 children before the item is added, it
            // arrives as the fifth child and moves to index 5 − 2 = 3, ahead of the former last
            // child.
            contactUI.transform.SetSiblingIndex(siblingIndex >= 0 ? siblingIndex
                : atEnd ? m_content.transform.childCount - 2 : 1);
            contact.UI = contactUI;

            // These handlers are removed in `ReleaseContactUi`, so a pooled item that is reused
            // does not carry handlers from its previous use.
            contactUI.onClick += OnClick;
            contactUI.onRightClick += OnRightclick;
        }

        /// <summary>
        /// The contact is looked up by the item's `UserUID`. If that user is no longer in the
        /// group, the event receives null.
        /// </summary>
        public void OnClick(AbstractContactItemUI c)
        {
            Assets.Code.Game.UI.Chat.ContactList.Contact contact = m_allContacts.GetIfExists(c.UserUID);
            OnContactClick.SafeInvoke(contact);
        }

        public void OnRightclick(AbstractContactItemUI c)
        {
            Assets.Code.Game.UI.Chat.ContactList.Contact contact = m_allContacts.GetIfExists(c.UserUID);
            OnContactRightClick.SafeInvoke(contact);
        }

        /// <summary>
        /// A contact without an item is ignored. The item is hidden, detached and unsubscribed in
        /// every case.
        /// </summary>
        private void ReleaseContactUi(Assets.Code.Game.UI.Chat.ContactList.Contact contact)
        {
            if (contact.UI)
            {
                contact.UI.gameObject.SetActive(false);
                contact.UI.transform.SetParent(null);

                contact.UI.onClick -= OnClick;
                contact.UI.onRightClick -= OnRightclick;

                // Without pooling, `contact.UI` stays set, so filtering and sorting can show the
                // same item again.
                if (m_activeOptim)
                {
                    m_pool.releaseItem(contact.UI);
                    contact.UI = null; //Optim GC
                }
            }
        }

        /// <summary>
        /// This finds the first contact that has an item and extends the run until the first
        /// contact after it that has none. Items that exist beyond such a gap are not counted. With
        /// no item at all, both values stay -1.
        /// </summary>
        private void ComputeStartAndEndDisplayedIndex()
        {
            int start = -1;
            int end = -1;

            for (int i = 0; i < m_displayableContact.Count; i++)
            {
                if (m_displayableContact[i].UI && start == -1)
                {
                    start = i;
                }

                if (start != -1 && !m_displayableContact[i].UI)
                {
                    end = i - 1;
                    break;
                }
            }

            if (start >= 0 && end < 0)
            {
                end = m_displayableContact.Count - 1;
            }

            m_displayedItemStartIndex = start;
            m_displayedItemEndIndex = end;
        }

        #endregion

        #region OptimContent

        /// <summary>
        /// `GetWorldCorners` fills the array as bottom-left, top-left, top-right, bottom-right.
        /// Only the y values of corner 2 (top) and corner 0 (bottom) are compared, which classifies
        /// each edge of the source against the top and bottom of the destination.
        /// </summary>
        private RelativePositionResult RelativePosition(RectTransform source, RectTransform dest)
        {
            RelativePositionResult result = new RelativePositionResult();

            Vector3[] sourceCorner = new Vector3[4];
            source.GetWorldCorners(sourceCorner);

            Vector3[] destCorner = new Vector3[4];
            dest.GetWorldCorners(destCorner);

            if (sourceCorner[2].y > destCorner[2].y)
            {
                result.Top = 1;
            }
            else if (sourceCorner[2].y < destCorner[0].y)
            {
                result.Top = -1;
            }
            else
            {
                result.Top = 0;
            }

            if (sourceCorner[0].y > destCorner[2].y)
            {
                result.Bottom = 1;
            }
            else if (sourceCorner[0].y < destCorner[0].y)
            {
                result.Bottom = -1;
            }
            else
            {
                result.Bottom = 0;
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Invitation items sort before all other items. Otherwise, both items' users must be in
        /// the group, because their contacts are compared with the contact comparer.
        /// </summary>
        private int Comparer(AbstractContactItemUI a, AbstractContactItemUI b)
        {
            bool aIsInvitationUI = a is ContactInvitationItemUI;
            bool bIsInvitationUI = b is ContactInvitationItemUI;

            int valueA = aIsInvitationUI ? 0 : 1;
            int valueB = bIsInvitationUI ? 0 : 1;

            if (valueA < valueB)
            {
                return -1;
            }

            if (valueA > valueB)
            {
                return 1;
            }

            Assets.Code.Game.UI.Chat.ContactList.Contact dataA = m_allContacts.GetIfExists(a.User.NameUID);
            Assets.Code.Game.UI.Chat.ContactList.Contact dataB = m_allContacts.GetIfExists(b.User.NameUID);

            return Comparer(dataA, dataB);
        }

        private void EnableContentElement()
        {
            m_contentElement.gameObject.SetActive(true);
        }

        private void DisableContentElement()
        {
            m_contentElement.gameObject.SetActive(false);
        }
    }
}
