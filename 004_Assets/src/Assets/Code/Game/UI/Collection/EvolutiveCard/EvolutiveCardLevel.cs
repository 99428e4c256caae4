/*
 * Shows one level's rewards of an evolutive card and fades that level between locked and unlocked
 * looks. SetInfo rebuilds the reward views from the card data at this component's level index, and
 * SetLevel compares the player's level with that index to set the sprites and the lock state of
 * each built view. Clicks on the built views are passed on through the two events.
 */
using System;
using System.Collections.Generic;
using Assets.Code.Game.Datas.EvolutiveCard;
using Assets.Code.Game.EvolutiveCards;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;
using UnityEngine;
using Pelnerix.Framework.Helpers;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Collection.EvolutiveCard
{
	public class EvolutiveCardLevel : MonoBehaviour
	{
		public event Action<TradingCardId> onCardClick;
		public event Action<OfferingId> onOfferingClick;

		[SerializeField]
		private GameObject m_container;
		[SerializeField]
		private Text m_levelText;
		[SerializeField]
		private GameObject m_unlockedSprite;
		[SerializeField]
		private GameObject m_lockedSprite;
		/// <summary>
		/// Index of the level this view represents; it selects the entry in the card's Levels list
		/// and is also the lock threshold, so with a value of 3 any current level from 0 to 2 shows
		/// it locked.
		/// </summary>
		[SerializeField]
		private int m_level;
		[SerializeField]
		private UnknownOfferingView m_offeringPrefab;
		[SerializeField]
		private CardRewardView m_cardPrefab;
		[SerializeField]
		private Material m_disabledMaterial;

		private Image m_unlockedImage;
		private Image m_lockedImage;

		/// <summary>
		/// Every reward view built by SetInfo; owned by this component and destroyed by Clear.
		/// </summary>
		private readonly List<Lockable> m_list = new List<Lockable>();
		/// <summary>
		/// -1 means no level has been applied yet, so the next SetLevel call passes its
		/// early-return check.
		/// </summary>
		private int m_currentLevel = -1;

		private static Color WhiteAlpha = new Color(1f, 1f, 1f, 0f);
		
		private void Awake()
		{
			if (m_unlockedSprite)
			{
				m_unlockedImage = m_unlockedSprite.GetComponent<Image>();
			}
			if (m_lockedSprite)
			{
				m_lockedImage = m_lockedSprite.GetComponent<Image>();
			}
		}

		private void Clear()
		{
			m_currentLevel = -1;
			foreach (Lockable item in m_list)
			{
				Destroy(item.gameObject);
			}
			m_list.Clear();
		}

		public void SetLevel(int level)
		{
			if (m_currentLevel == level)
				return;

			m_currentLevel = level;
			// Stops any fade still running from a previous call so two tweens do not write the
			// same image colour.
			LeanTween.cancel(gameObject);

			bool locked = level < m_level;

			if (m_lockedSprite)
			{
				m_lockedSprite.SetActive(locked);
			}
			if (m_lockedImage)
			{
				if (locked)
					LeanTween.value(gameObject, color => m_lockedImage.color = color, m_lockedImage.color, Color.white, .1f);
				else
					LeanTween.value(gameObject, color => m_lockedImage.color = color, m_lockedImage.color, WhiteAlpha, .1f);
			}

			if (m_unlockedSprite)
			{
				m_unlockedSprite.SetActive(!locked);
			}
			if (m_unlockedImage)
			{
				if (locked)
					LeanTween.value(gameObject, color => m_unlockedImage.color = color, m_unlockedImage.color, WhiteAlpha, .1f);
				else
					LeanTween.value(gameObject, color => m_unlockedImage.color = color, m_unlockedImage.color, Color.white, .1f);
			}

			foreach (var lockable in m_list)
			{
				lockable.SetLocked(locked, m_disabledMaterial);
			}
		}

		public void SetInfo(EvolutiveCardAsset evolutiveCard, Func<OfferingType, Sprite> spriteProvider)
		{
			// Clear also resets the remembered level, so the views built here get their lock state
			// once SetLevel is called again, even with an unchanged level.
			Clear();
			var levelData = evolutiveCard.Data.Levels[m_level];
			// A level without offerings shows only its related trading card.
			if (levelData.Offerings.Count == 0)
			{
				var prefab = Instantiate(m_cardPrefab);
				prefab.transform.SetParent(m_container.transform, false);
				prefab.SetInfo(levelData.RelatedTradingCardId);
				prefab.onClick += () => onCardClick.SafeInvoke(levelData.RelatedTradingCardId);
			    m_list.Add(prefab);
			}
			else
			{
				foreach (var offeringId in levelData.Offerings)
				{
					var offering = OmgMain.OfferingsManager.Get(offeringId);
					if (offering.Type == OfferingType.Card)
					{
						var cardData = offering.Asset.Data.Details as CardGainOfferingDetailsData;
						var prefab = Instantiate(m_cardPrefab);
						prefab.transform.SetParent(m_container.transform, false);
						// Each new view is moved to the front, so offerings appear in reverse of
						// their listed order: A, B, C display as C, B, A.
						prefab.transform.SetAsFirstSibling();
						prefab.SetInfo(cardData.TradingCardId);
						prefab.onClick += () => onCardClick.SafeInvoke(cardData.TradingCardId);
						m_list.Add(prefab);
					}
					else
					{
						var prefab = Instantiate(m_offeringPrefab);
						prefab.transform.SetParent(m_container.transform, false);
						prefab.transform.SetAsFirstSibling();
						prefab.SetInfo(offering, spriteProvider);
						prefab.onClick += () => onOfferingClick.SafeInvoke(offeringId);
						m_list.Add(prefab);
					}
				}
			}
		}
	}
}
