/*
 * Shows one trading card as a row of copies, each a pooled CardView placed under its own
 * placeholder slot. Copies past the unlocked count are desaturated, and a counter or a tick shows
 * progress. A rarity effect appears once the set is complete. setInfo must run before
 * updateCardsCount, because that method walks the stored card views and reads the stored asset.
 * Awake removes the placeholder children and forwards the button click to OnClick.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using Pelnerix.Framework.i18n;
using System.Linq.Expressions;

namespace Assets.Code.Game.UI.Dungeon
    {
    public class DungeonCards : MonoBehaviour
    {
        /// <summary>
        /// One placeholder per card copy, so the array length caps how many copies can show.
        /// </summary>
        [SerializeField]		private RectTransform[] m_cardsDummies = null;
        [SerializeField]		private RectTransform m_fxDummy = null;
        [SerializeField]		private RectTransform m_fxBuyDummy = null;
        [SerializeField]		private Text m_nbCardsText = null;
        [SerializeField]		private Image m_tickImage = null;
        [SerializeField]		private Button m_button = null;
        [SerializeField]		private DungeonCardResources m_resources = null;

        private List<CardView> m_cardViews = new List<CardView>();
        /// <summary>
        /// Completion effect instance, kept so that it is spawned at most once per binding.
        /// </summary>
        private GameObject m_fx = null;

        private TradingCardAsset m_tradingCardAsset = null;
        public TradingCardAsset TradingCardAsset
            {
            get
                {
                return m_tradingCardAsset;
                }
            }

        public Action<DungeonCards> OnClick;


        private void Awake()
            {
            for (int i = 0; i < m_cardsDummies.Length; i++)
                {
                // Removes each slot's first child so that only pooled card views end up under it;
                // each slot needs at least one child.
                Destroy(m_cardsDummies[i].GetChild(0).gameObject);
                }
            m_button.onClick.AddListener(() => { OnClick.SafeInvoke(this); });
            }


        public void setInfo(TradingCardAsset tradingCardAsset, int nbUnlocked, int nbMax, CardViewPool pool)
            {
            m_tradingCardAsset = tradingCardAsset;
            // Only the list is cleared here; the preview calls releaseAllItem on the shared pool
            // before it rebinds rooms.
            m_cardViews.Clear();

            // Drops the previous completion effect so a rebind to an incomplete card doesn't keep
            // it; updateCardsCount recreates it when needed.
            if(m_fx != null)
                {
                Destroy(m_fx.gameObject);
                m_fx = null;
                }
            
            for (int i = 0; i < nbMax; i++)
                {
                if (i < m_cardsDummies.Length)
                    {
                    bool createdItem;
                    // createdItem reports whether the pool built a new view; the collider and
                    // render-texture settings below are applied only to reused views.
                    CardView cardView = pool.getFreeItem(tradingCardAsset.CardType, out createdItem);
                    cardView.SetCardInstance(new CardInstance(CardInstanceId.DEFAULT, tradingCardAsset));
                    cardView.gameObject.SetActive(true);
                    cardView.transform.SetParent(m_cardsDummies[i], false);
                    cardView.transform.localPosition = Vector3.zero;
                    cardView.transform.localScale = Vector3.one;

                    if (!createdItem)
                        {
                        cardView.EnableCollider(false);
                        if(PlayerPreferences.UseMobileUI)
                            {
                            cardView.RttFadeDuration = 0.1f;
                            cardView.RttGenerateImmediate = false;
                            }
                        else
                            {
                            cardView.RttFadeDuration = 0f;
                            cardView.RttGenerateImmediate = true;
                            }
                        }



                    // Tints each copy by its slot index.
                    cardView.SetColor(m_resources.getColorByPosition(i));

                    m_cardViews.Add(cardView);
                    }
                else
                    {
                    // Copies beyond the slot count are logged and skipped, so m_cardViews can hold
                    // fewer than nbMax entries.
                    Debug.LogError("[DungeonCards] can handle maximum of " + m_cardsDummies.Length + " cards");
                    }
                }

            
            updateCardsCount(nbUnlocked, nbMax, false);
            }

        /// <summary>
        /// Desaturates every view at or past nbUnlocked. For example, with nbUnlocked 1 and nbMax
        /// 3, view 0 stays normal, views 1 and 2 are desaturated, "1/3" shows and the tick is
        /// hidden. At 3/3 the counter's parent hides, the tick shows and the rarity effect spawns.
        /// </summary>
        public void updateCardsCount(int nbUnlocked, int nbMax,bool withFX)
            {
            if(withFX)
                {
                if(m_resources.m_buyFX != null)
                    {
                    // A new buy effect is spawned on each call with withFX; it isn't kept in a
                    // field.
                    GameObject fx = Instantiate(m_resources.m_buyFX);
                    fx.transform.SetParent(m_fxBuyDummy, false);
                    }
                }
            
            for (int i = 0; i < m_cardViews.Count; i++)
                {
                m_cardViews[i].ApplyEffectMaterial(i >= nbUnlocked ? m_resources.m_desatMat : null);
                }


            m_nbCardsText.text = nbUnlocked + "/" + nbMax;
            // Hides the counter's parent container, not only the text, once the set is complete.
            m_nbCardsText.transform.parent.gameObject.SetActive(nbUnlocked < nbMax);
            m_tickImage.gameObject.SetActive(nbUnlocked >= nbMax);

            // The null check stops repeated calls from stacking completion effects; an unlocked
            // count above nbMax also counts as complete.
            if (m_fx == null && nbUnlocked >= nbMax)
                {
                GameObject fx = m_resources.getCardTypeFX(m_tradingCardAsset.CardData.Rarity);
                if(fx != null)
                    {
                    m_fx = Instantiate(fx);
                    m_fx.transform.SetParent(m_fxDummy, false);
                    }
                }
            }
        }
    }
