/*
 * Shows one purchasable dungeon room. SetDungeonRoomItem must run first: it moves the room item
 * under the holder transform, fills the price and unlock texts, and stores the kama cost in a
 * closure. SetBuyable and RefreshCardCount then switch between the buy button and the unlock
 * notice. A click on the buy button shows an effect, disables the button and raises OnBuy.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using System;
using System.Globalization;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Dungeon
{
    public class BuyRoomItemUI : MonoBehaviour
    {
        [SerializeField] private Transform m_dummyTransform;
        [SerializeField] private Button m_buyButton;
        [SerializeField] private GameObject m_buyFx;
        [SerializeField] private Text m_priceText;
        [SerializeField] private Text m_unlockText;
        [SerializeField] private GameObject m_unlockObject;

        /// <summary>
        /// SetDungeonRoomItem replaces this with a closure that reads the profile's kamas on each
        /// call, so SetBuyable checks the balance at the time it runs.
        /// </summary>
        private Func<bool> HasEnoughKama = () => false;

        private DungeonRoomItem m_dungeonRoomItem;

        [UsedImplicitly]
        protected void Awake()
        {
            m_buyFx.SetActive(false);
            m_buyButton.onClick.AddListener(() => {
                m_buyFx.SetActive(true);
                // Disabling the button stops repeated clicks from raising OnBuy twice. Only
                // SetBuyable(true) enables it again.
                m_buyButton.interactable = false;
                OnBuy.SafeInvoke();
            });
        }

        public event Action OnBuy;

        public void SetDungeonRoomItem(DungeonRoomItem item, int roomNumber, uint kamaCost)
        {
            HasEnoughKama = () => OmgMain.PlayerProfile.Kamas >= kamaCost;

            m_dungeonRoomItem = item;
            m_priceText.text = kamaCost.ToString(CultureInfo.InvariantCulture);

            m_dungeonRoomItem.transform.SetParent(m_dummyTransform);
            m_dungeonRoomItem.transform.Reset();
            // The text key gets roomNumber - 1 as its argument, so room 3 passes 2.
            m_unlockText.text = GameSingleton.GetText(i18nTextKey.DUNGEON_SELECT_UNLOCK_INFO, roomNumber - 1);
        }

        public void SetBuyable(bool buyable)
        {
            m_dungeonRoomItem.SetLocked(!buyable);
            m_buyButton.gameObject.SetActive(buyable);

            // dont bother doing stuff when hiding
            if (buyable)
            {
                m_buyButton.interactable = HasEnoughKama.SafeInvoke();
            }

            m_unlockObject.gameObject.SetActive(!buyable);
        }

        public void RefreshCardCount()
        {
            m_dungeonRoomItem.UpdateCardCount();
            SetBuyable(m_dungeonRoomItem.Room.IsBuyable);
        }
    }
}
