/*
 * Shows a short-lived speech tooltip with a happy or angry face in response to dungeon events.
 * OnEvent passes a random gate of about 30%, then builds text from the model for a card purchase
 * or the last match result. Set switches the mood objects, fills in the text, records the open
 * time and opens the animated menu. After the open animation completes, Update closes the tooltip
 * on any click, or about six seconds after Set. Init must run before OnEvent, because the text is
 * read from the model.
 */
using Pelnerix.Framework.i18n;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.UI;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Dungeon.Tooltip
{
	public class DungeonTooltip : MonoBehaviour
	{
		private const float TOOLTIP_APPEARANCE_RATE = 0.3f;

		[SerializeField] AnimatedMenu m_animatedMenu;
		[SerializeField] Text m_text;
		[SerializeField] GameObject m_happyMood;
		[SerializeField] GameObject m_angryMood;

		[SerializeField, HideInInspector]
		private UnityEvent OnRushuHappy;

		[SerializeField, HideInInspector]
		private UnityEvent OnRushuAngry;

		private DungeonStateModel m_model;

		private bool m_opened;
		private float m_lastOpenedTime;

		#region Unity callbacks

		[UsedImplicitly]
		private void Awake()
		{
			// m_opened becomes true only when the open animation finishes, so a click during the
			// animation does not close the tooltip.
			m_animatedMenu.OnOpenComplete += () => m_opened = true;
		}

		[UsedImplicitly]
		void Update()
		{
			if (!m_opened) 
				return;

			EventsUtils.ClickAnyWhere(Close);

			// Real time is used, so a paused time scale does not delay closing; the six seconds
			// count from Set, which includes the open animation.
			if (m_opened && Time.realtimeSinceStartup > m_lastOpenedTime + 6)
			{
				Close();
			}
		}

		#endregion

		public void Init(DungeonStateModel model)
		{
			m_model = model;
		}

		private void Close()
		{
			m_opened = false;
			m_animatedMenu.Close();
		}

		public void OnEvent(DungeonTooltipType type)
		{
			// Random.value lies in [0,1], and anything above 0.3 returns, so roughly three events
			// in ten show a tooltip.
			if (Random.value > TOOLTIP_APPEARANCE_RATE) 
				return;

			// A type that no case handles keeps Happy with empty text and still opens.
			var mood = DungeonTooltipMood.Happy;
			string text = string.Empty;

			switch (type)
			{
				case DungeonTooltipType.DungeonCardBuy:
					text = i18n.DisplayedTooltipCardBuy(m_model.SelectedDungeon);
					mood = DungeonTooltipMood.Happy;
					break;
				case DungeonTooltipType.MatchResult:
					float ran = Random.value;
					bool victory = m_model.LastMatchSummary.EndFight == EndFight.Win;

					mood = victory ? DungeonTooltipMood.Happy : DungeonTooltipMood.Angry;

					// Three roughly equal bands pick one of three variants; for example, ran 0.5
					// picks the second pair and victory then selects the win or lose line.
					if (ran < 0.333f)
					{
						text = victory ? i18n.DisplayedDungeonWinText(m_model.LastMatchSummary.UsedGod) : i18n.DisplayedDungeonLoseText(m_model.LastMatchSummary.UsedGod);
					}
					else if (ran < 0.666f)
					{
						text = victory ? i18n.DisplayedDungeonWinText2(m_model.LastMatchSummary.UsedGod) : i18n.DisplayedDungeonLoseText2(m_model.LastMatchSummary.UsedGod);
					}
					else
					{
						text = victory ? i18n.DisplayedDungeonWinText3(m_model.LastMatchSummary.UsedGod) : i18n.DisplayedDungeonLoseText3(m_model.LastMatchSummary.UsedGod);
					}
					break;
			}

			Set(mood, text);
		}

		private void Set(DungeonTooltipMood mood, string text)
		{
			UnityEvent eventCallback = null;

			// Default
			m_happyMood.gameObject.SetActive(false);
			m_angryMood.gameObject.SetActive(false);

			switch (mood)
			{
				case DungeonTooltipMood.Happy:
					m_happyMood.SetActive(true);
					eventCallback = OnRushuHappy;
					break;
				case DungeonTooltipMood.Angry:
					m_angryMood.SetActive(true);
					eventCallback = OnRushuAngry;
					break;
			}

			m_text.text = text;

			// This stamp is the start of the six-second auto-close window checked in Update.
			m_lastOpenedTime = Time.realtimeSinceStartup;
			m_animatedMenu.Open();
			
			eventCallback.SafeInvoke();
		}
	}
}
