/*
 * Shows what recycling an evolutive card would give and cost, animates its XP draining down, and
 * runs the recycle after confirmation. SetInfo fills gain and loss texts from the rollback
 * computation and starts a looping XP tween; the OK button opens the confirmation dialog, whose
 * callback plays an effect, closes the view and then reports the card's base trading card through
 * onRollback. Close cancels the tweens started on this object.
 */
using Pelnerix.Framework.i18n;
using System;
using System.Collections;
using System.Text;
using Pelnerix.Framework.Helpers;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.Datas.EvolutiveCard;
using Assets.Code.Game.EvolutiveCards;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Collection.EvolutiveCard
{
	public class EvolutiveCardRollbackDetailsView : AbstractEvolutiveDetailsCardView
	{
		#region InspectorVariables
		public event Action<TradingCard> onRollback;
		public event Action onCloseUI;

		[SerializeField] private Text m_title;
		[SerializeField] private GameObject m_kamaGainContainer;
		[SerializeField] private Text m_kamaGain;
		[SerializeField] private Text m_fragmentGain;
		[SerializeField] private Text m_cardLoss;
		[SerializeField] private GameObject m_krosmicCardsLossContainer;
		[SerializeField] private Text m_krosmicCardsLoss;
		[SerializeField] private GameObject m_offeringsLossContainer;
		[SerializeField] private GameObject m_treasureLossContainer;
		[SerializeField] private Text m_treasureLossText;
		[SerializeField] private Button m_closeButton;
		[SerializeField] private Button m_closeButton2;
		[SerializeField] private Image m_closeBackground;
		[SerializeField] private Button m_okButton;
		[SerializeField] private GameObject m_fxContainer;
		[SerializeField] private GameObject m_fxRecycle;
		[HideInInspector] public UnityEvent OnDecraftingSound;
       #endregion

		private GameObject m_currentFx;
		private TradingCardAsset m_tradingCardAsset;
		private TradingCard m_tradingCard;
		
		private RecycleConfirmationUI m_recycleConfirmUI;
		private LTDescr m_currentTween;

		protected override void Awake()
		{
			base.Awake();
           
			m_okButton.onClick.AddListener(Rollback);
			m_closeButton.onClick.AddListener(CloseUI);
			m_closeButton2.onClick.AddListener(CloseUI);
			// Clicking the dimmed background also closes the view.
			m_closeBackground.gameObject.addEventTriggerEntry(EventTriggerType.PointerClick, _ => CloseUI());
		}

		/// <summary>
		/// Hides the optional sections so that only those with something to show are re-enabled by
		/// SetInfo.
		/// </summary>
		private void Clear()
		{
			m_kamaGainContainer.SetActive(false);
			m_krosmicCardsLossContainer.SetActive(false);
			m_offeringsLossContainer.SetActive(false);
			m_treasureLossContainer.SetActive(false);
		}

		public void SetInfo(EvolutiveCardAsset card, bool simple, RecycleConfirmationUI recycleConfirmationUI)
		{
			base.SetInfo(card, simple);
			
			// Removes an effect left from an earlier recycle before the view is reused.
			if (m_currentFx != null)
			{
				Destroy(m_currentFx);
			}
			
			m_recycleConfirmUI = recycleConfirmationUI;
			// The trading card is the one related to level 0, which is what gets recycled and
			// reported.
			m_tradingCard = GameSingleton.Instance.GetTradingCard(card.Data.Levels[0].RelatedTradingCardId).Data;
			m_tradingCardAsset = GameSingleton.Instance.GetTradingCard(m_tradingCard.Id);
			Clear();
			var evolutiveCardName = i18n.DisplayedName(card).ToUpperInvariant();
			m_title.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.UI_ROLLBACK_TITLE, evolutiveCardName);
			var result = EvolutiveCardHelper.ComputeEvolutiveCardRollBack(card.Id);
			m_fragmentGain.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.UI_ROLLBACK_FRAGMENT_GAIN, result.FragmentGain);

			if (result.KamaGain > 0)
			{
				m_kamaGainContainer.SetActive(true);
				m_kamaGain.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.UI_ROLLBACK_KAMA_GAIN, result.KamaGain);
			}

			// Star suffixes follow the infinite-card loss count: a count of 3 gives "NAME *, **,
			// ***", while 1 or less gives only "NAME *".
			StringBuilder sb = new StringBuilder(evolutiveCardName).Append(" *");
			if (result.InfiniteCardLoss >= 2)
				sb.Append(", **");
			if (result.InfiniteCardLoss >= 3)
				sb.Append(", ***");

			m_cardLoss.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.UI_ROLLBACK_INFINITE_CARD_LOSS, result.InfiniteCardLoss,sb.ToString());
			if (result.KrosmicCardsLoss.Count > 0)
			{
				m_krosmicCardsLossContainer.SetActive(true);

				sb = new StringBuilder();
				for (int i = 0, length = result.KrosmicCardsLoss.Count; i < length; i++)
				{
					if (i != 0)
						sb.Append(", ");
					var asset = GameSingleton.Instance.GetTradingCard(result.KrosmicCardsLoss[i]);
					sb.Append(i18n.DisplayedName(asset));
				}
				m_krosmicCardsLoss.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.UI_ROLLBACK_KROSMIC_CARD_LOSS, result.KrosmicCardsLoss.Count, sb.ToString());
			}

			if (result.HasOfferings)
			{
				m_offeringsLossContainer.SetActive(true);
			}

			if (result.OfferingDescriptions.Count > 0)
			{
				m_treasureLossContainer.SetActive(true);

				sb = new StringBuilder();
				for (int i = 0, length = result.OfferingDescriptions.Count; i < length; i++)
				{
					if (i != 0)
						sb.Append(", ");
					sb.Append(result.OfferingDescriptions[i]);
				}
				m_treasureLossText.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.UI_ROLLBACK_TREASURE_LOSS, result.OfferingDescriptions.Count, sb.ToString());
			}

			var evolutiveCard = OmgMain.PlayerProfile.GetEvolutiveCard(card.Id);

			var xp = evolutiveCard != null ? evolutiveCard.m_xp : 0;
			// The animation lasts 3.5 s for a card at maximum XP and scales down with XP, but
			// never below 2 s; half the maximum would give 1.75 s, clamped to 2.
			var duration = Mathf.Max(2f, (float)xp / EvolutiveCardsHelper.XP_AT_MAX_LEVEL * 3.5f);
			// Tweens from the current XP down to -100 after a 0.5 s delay and restarts each loop,
			// so the level display keeps draining; a card missing from the profile starts at 0.
			LeanTween.value(gameObject, UpdateLevel, xp, -100, duration).setLoopClamp().setEase(LeanTweenType.easeInOutCubic).setDelay(.5f);
			
			OnDecraftingSound.SafeInvoke();
		}

		private void UpdateLevel(float xp)
		{
			SetXp((int)xp);
		}

		/// <summary>
		/// Reward clicks are ignored in this view.
		/// </summary>
		protected override void OnCardClick(TradingCardId card){}

		protected override void OnOfferingClick(OfferingId card){}
		public override void  Close()
		{
			LeanTween.cancel(gameObject);
			base.Close();
		}
		
		public void Rollback()
		{
			m_recycleConfirmUI.Open(m_tradingCardAsset, RecycleCallBack);
		}

		public void CloseUI()
		{
			Close();
			onCloseUI.SafeInvoke();
		}
		
		private void RecycleCallBack()
		{
			// The coroutine runs on the game singleton, so it is not bound to this view, which
			// CloseUI closes before the coroutine ends.
			GameSingleton.Instance.StartCoroutine(ExecuteCard());
		}
		
		private IEnumerator ExecuteCard()
		{
			if (m_currentFx != null)
			{
				DestroyImmediate(m_currentFx);
			}
				
			m_currentFx = Instantiate(m_fxRecycle);
			m_currentFx.transform.SetParent(m_fxContainer.transform, Vector3.zero, Vector3.one);
				
			// Gives the recycle effect time to play before the view closes.
			yield return new WaitForSeconds(1.2f);
			CloseUI();
			// Listeners are told only after the view has closed.
			onRollback.SafeInvoke(m_tradingCard);
			
		}
	}
}
