using System;
using System.Linq;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Shop
{
    /// <summary>
    /// Drives the opening of a booster: the player drags the top booster of the pile (DRAG), drops
    /// it and clicks it three times; the third click asks for the booster's content
    /// (onBoosterOpen), and once the content is received it explodes (onExploding). Finish returns
    /// to IDLE for the next booster.
    /// </summary>
    public class OpenBoosterAnimationController : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IPointerClickHandler
    {
        public enum OpenBoosterState
        {
            IDLE,
            DRAG,
            DROPPED,
            CLICK_1,
            CLICK_2,
            CLICK_3,
            EXPLODING
        }

        public event Action<BoosterId> onBoosterOpen;
        public event Action onExploding;
        public event Action<OpenBoosterState> onStateChange;

        [SerializeField]
        private RectTransform m_boosterPileContainer;

        [SerializeField]
        private Text m_boosterCountText;

        [SerializeField]
        private BoosterAnimationController m_booster;

        private OpenBoosterState m_state = OpenBoosterState.IDLE;
        private BoosterId m_openedBooster;

        public OpenBoosterState State
        {
            get { return m_state; }
        }

        public void Init()
        {
            SetState(OpenBoosterState.IDLE);
        }

        public RectTransform GetBoosterPileContainer()
        {
            return m_boosterPileContainer;
        }

        public void UpdateBoosterCount()
        {
            int count = OmgMain.PlayerProfile.TotalBoosters;
            if (m_boosterCountText != null)
            {
                m_boosterCountText.text = count.ToString();
            }
            if (m_boosterPileContainer != null)
            {
                m_boosterPileContainer.gameObject.SetActive(count > 0);
            }
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            if (m_state == OpenBoosterState.IDLE && OmgMain.PlayerProfile.TotalBoosters > 0)
            {
                SetState(OpenBoosterState.DRAG);
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (m_state == OpenBoosterState.DRAG)
            {
                SetState(OpenBoosterState.DROPPED);
            }
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            switch (m_state)
            {
                case OpenBoosterState.DROPPED:
                    SetState(OpenBoosterState.CLICK_1);
                    break;
                case OpenBoosterState.CLICK_1:
                    SetState(OpenBoosterState.CLICK_2);
                    break;
                case OpenBoosterState.CLICK_2:
                    SetState(OpenBoosterState.CLICK_3);
                    // The booster opened is the first kind the player still has.
                    m_openedBooster = OmgMain.PlayerProfile.Boosters.First(pair => pair.Value > 0).Key;
                    if (onBoosterOpen != null) onBoosterOpen(m_openedBooster);
                    break;
            }
        }

        /// <summary>
        /// The server sent the cards of the opened booster: it explodes to show them.
        /// </summary>
        public void OnContentCardReceived()
        {
            SetState(OpenBoosterState.EXPLODING);
            if (onExploding != null) onExploding();
        }

        public void Finish()
        {
            SetState(OpenBoosterState.IDLE);
            UpdateBoosterCount();
        }

        private void SetState(OpenBoosterState state)
        {
            m_state = state;
            if (m_booster != null)
            {
                m_booster.OnOpenBoosterStateChange(state);
            }
            if (onStateChange != null) onStateChange(state);
        }
    }
}
