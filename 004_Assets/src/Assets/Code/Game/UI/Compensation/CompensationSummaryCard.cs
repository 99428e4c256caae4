/*
 * Shows one card from the version-modification summary. Init hides every overlay and returns the
 * previously shown CardView to the shared pool. It then takes a view of the right card type from
 * the pool, binds it to a new CardInstance of the looked-up asset and parents it into the
 * container. InitOverlays then switches on the overlays marking which stats the current version
 * changed. SetCardPool must be called before Init, because Init uses the pool directly.
 */
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.UI.Compensation
{
    public class CompensationSummaryCard : MonoBehaviour
    {
        [SerializeField] GameObject m_cardContainer;
        [SerializeField] GameObject m_costOverlay;
        [SerializeField] GameObject m_costSpellOverlay;
        [SerializeField] GameObject m_atkOverlay;
        [SerializeField] GameObject m_hpOverlay;
        [SerializeField] GameObject m_mpOverlay;
        [SerializeField] GameObject m_descriptionOverlay;
        [SerializeField] GameObject m_descriptionSpellOverlay;
        
        /// <summary>
        /// One pool shared by every card slot of CompensationSummaryUI, set through SetCardPool.
        /// </summary>
        CardViewPool m_pool;
        CardView m_currentCardView;
        
        public void SetCardPool(CardViewPool pool)
        {
            m_pool = pool;
        }

        public void Init(TradingCardId id)
        {
            // Resets all markers so a slot reused for another card keeps none of the previous
            // card's overlays.
            m_costOverlay.SetActive(false);
            m_costSpellOverlay.SetActive(false);
            m_atkOverlay.SetActive(false);
            m_hpOverlay.SetActive(false);
            m_mpOverlay.SetActive(false);
            m_descriptionOverlay.SetActive(false);
            m_descriptionSpellOverlay.SetActive(false);
            // Hands the old view back before taking a new one, so paging through the list does not
            // accumulate views.
            if (m_currentCardView != null)
            {
                m_pool.releaseItem(m_currentCardView);
            }

            TradingCardAsset tradingCard = GameSingleton.Instance.GetTradingCard(id);
            CardType cardType = tradingCard.CardType;
            bool isNew;
            m_currentCardView = m_pool.getFreeItem(cardType, out isNew);
            // Wraps the asset in a new instance with a default-constructed id so the view can
            // render it.
            m_currentCardView.SetCardInstance(new CardInstance(new CardInstanceId(), tradingCard));

            RectTransform rt = m_currentCardView.GetComponent<RectTransform>();
            rt.pivot = Vector2.one * 0.5f;

            m_currentCardView.transform.SetParent(m_cardContainer.transform, Vector3.zero, Vector3.one);
            m_currentCardView.gameObject.SetActive(true);

            InitOverlays(tradingCard);
        }

        void InitOverlays(TradingCardAsset card)
        {
            // Looks up the modification entry for the player's current version; with no entry
            // every overlay stays hidden from the reset in Init.
            VersionModification modification = card.CardData.VersionModifications.FirstOrDefault(modification1 => modification1.VersionId == OmgMain.PlayerProfile.VersionManager.CurrentVersion);
            if (modification == null)
            {
                return;
            }

            // Summon cards and all other types use different cost and description overlays.
            // Attack, life and movement overlays are shared.
            if (card.CardData.CardType == CardType.Summon)
            {
                if (modification.Cost)
                {
                    m_costOverlay.SetActive(true);
                }

                if (modification.Description)
                {
                    m_descriptionOverlay.SetActive(true);
                }
            }
            else
            {
                if (modification.Cost)
                {
                    m_costSpellOverlay.SetActive(true);
                }

                if (modification.Description)
                {
                    m_descriptionSpellOverlay.SetActive(true);
                }
            }

            // For example, a summon with Cost and Attack set shows m_costOverlay and m_atkOverlay,
            // while a non-summon with the same flags shows m_costSpellOverlay and m_atkOverlay.
            if (modification.Attack)
            {
                m_atkOverlay.SetActive(true);
            }

            if (modification.Life)
            {
                m_hpOverlay.SetActive(true);
            }

            if (modification.Movement)
            {
                m_mpOverlay.SetActive(true);
            }
        }
    }
}
