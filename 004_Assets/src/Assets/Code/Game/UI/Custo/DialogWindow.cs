/*
 * Fills the emote grid and the dialog list from Emote and Dialog instances cloned from hidden
 * prefabs, reusing earlier clones on later setInfo calls. It rebuilds the selected lists from the
 * toggles, shows "selected / required" counters, and raises OnEmotesListChanged or
 * OnDialogsListChanged after user toggles.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.Datas.Customisation;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Custo
{
	public class DialogWindow : CustoWindow
	{
		[Header("Dialogs")]
		[SerializeField]
		private Text m_dialogCountText;

		[SerializeField]
		private Dialog m_dialogPrefab;

		[SerializeField]
		private VerticalLayoutGroup m_dialogLayout;

		[SerializeField]
		private Text m_dialogTextEmpty;

		[SerializeField]
		[Header("Emotes")]
		private Text m_emoteCountText;

		[SerializeField]
		private Emote m_emotePrefab;

		[SerializeField]
		private GridLayoutGroup m_emoteLayout;

		[SerializeField]
		private Text m_emoteTextEmpty;

		[Header("Various")]
		[SerializeField]
		private Color m_wrongCountColor;

		/// <summary>
		/// Mutes the change events while setInfo restores toggle states.
		/// </summary>
		private bool m_isSettingInfos;

		private readonly List<Emote> m_emotes = new List<Emote>();

		private readonly List<Dialog> m_dialogs = new List<Dialog>();

		/// <summary>
		/// The selected lists are passed by reference to listeners and are cleared and refilled in
		/// place on each update.
		/// </summary>
		private readonly List<ChatEmoteCustomisation> m_emotesSelected = new List<ChatEmoteCustomisation>();

		private readonly List<ChatDialogCustomisation> m_dialogsSelected = new List<ChatDialogCustomisation>();

		public Action<List<ChatDialogCustomisation>> OnDialogsListChanged;

		public Action<List<ChatEmoteCustomisation>> OnEmotesListChanged;

		public int EmotesSelectedCount
		{
			get
			{
				return m_emotesSelected.Count;
			}
		}

		public int DialogsSelectedCount
		{
			get
			{
				return m_dialogsSelected.Count;
			}
		}

		private void Start()
		{
			// The prefabs stay hidden; clones made from them are activated as they are used.
			m_emotePrefab.gameObject.SetActive(false);
			m_dialogPrefab.gameObject.SetActive(false);
		}

		public void setInfo(List<ChatEmoteCustomisation> emotes, List<uint> selectedEmotes, List<ChatDialogCustomisation> dialogs, List<uint> selectedDialogs)
		{
			m_isSettingInfos = true;
			int count = 0;
			if (emotes.Count > 0)
			{
				// Rounds up to whole grid rows: 5 emotes with a constraintCount of 4 gives
				// ceil(1.25) × 4 = 8 cells, and the last 3 cells are non-interactive.
				count = Mathf.CeilToInt((float)emotes.Count / (float)m_emoteLayout.constraintCount) * m_emoteLayout.constraintCount;
			}
			m_emoteTextEmpty.gameObject.SetActive(count == 0);
			for (int i = 0; i < count; i++)
			{
				if (i >= m_emotes.Count)
				{
					Emote emote = UnityEngine.Object.Instantiate(m_emotePrefab);
					emote.OnToggleChanged += onToggleEmoteChanged;
					emote.transform.SetParent(m_emoteLayout.transform, false);
					m_emotes.Add(emote);
				}
				m_emotes[i].gameObject.SetActive(true);
				if (i < emotes.Count)
				{
					m_emotes[i].setInfo(emotes[i]);
					m_emotes[i].Toggle.interactable = true;
					m_emotes[i].Toggle.isOn = selectedEmotes.Contains(emotes[i].Id.Value);
				}
				else
				{
					m_emotes[i].Toggle.isOn = false;
					m_emotes[i].Toggle.interactable = false;
				}
			}
			// Hides clones left over from an earlier, larger fill.
			for (int k = count; k < m_emotes.Count; k++)
			{
				m_emotes[k].Toggle.isOn = false;
				m_emotes[k].Toggle.interactable = false;
				m_emotes[k].gameObject.SetActive(false);
			}
			updateSelectedEmotes();
			count = 0;
			if (dialogs.Count > 0)
			{
				// When there is any dialog, the list shows at least 7 rows; for example, 3 dialogs
				// gives 7 rows, 4 of them disabled.
				count = Mathf.Max(dialogs.Count, 7);
			}
			m_dialogTextEmpty.gameObject.SetActive(count == 0);
			for (int j = 0; j < count; j++)
			{
				if (j >= m_dialogs.Count)
				{
					Dialog dialog = UnityEngine.Object.Instantiate(m_dialogPrefab);
					dialog.OnToggleChanged += onToggleDialogChanged;
					dialog.transform.SetParent(m_dialogLayout.transform, false);
					m_dialogs.Add(dialog);
				}
				m_dialogs[j].gameObject.SetActive(true);
				if (j < dialogs.Count)
				{
					m_dialogs[j].setInfo(dialogs[j]);
					m_dialogs[j].Toggle.interactable = true;
					m_dialogs[j].Toggle.isOn = selectedDialogs.Contains(dialogs[j].Id.Value);
				}
				else
				{
					m_dialogs[j].Toggle.isOn = false;
					m_dialogs[j].Toggle.interactable = false;
				}
			}
			for (int l = count; l < m_dialogs.Count; l++)
			{
				m_dialogs[l].gameObject.SetActive(false);
				m_dialogs[l].Toggle.isOn = false;
				m_dialogs[l].Toggle.interactable = false;
			}
			updateSelectedDialogs();
			m_isSettingInfos = false;
		}

		private void onToggleEmoteChanged(Emote emote)
		{
			// Toggle changes made by setInfo are ignored; setInfo updates the selection once
			// itself.
			if (!m_isSettingInfos)
			{
				updateSelectedEmotes();
				OnEmotesListChanged.SafeInvoke(m_emotesSelected);
			}
		}

		private void onToggleDialogChanged(Dialog dialog)
		{
			if (!m_isSettingInfos)
			{
				updateSelectedDialogs();
				OnDialogsListChanged.SafeInvoke(m_dialogsSelected);
			}
		}

		private void updateSelectedEmotes()
		{
			// Selection order follows display order, and CustoUI maps that order onto the slots.
			m_emotesSelected.Clear();
			for (int i = 0; i < m_emotes.Count; i++)
			{
				if (m_emotes[i].Toggle.isOn)
				{
					m_emotesSelected.Add(m_emotes[i].EmoteCusto);
				}
			}
			m_emoteCountText.text = getCountString(m_emotesSelected.Count, CustomisationDictionary.EMOTES_COUNT);
		}

		private void updateSelectedDialogs()
		{
			m_dialogsSelected.Clear();
			for (int i = 0; i < m_dialogs.Count; i++)
			{
				if (m_dialogs[i].Toggle.isOn)
				{
					m_dialogsSelected.Add(m_dialogs[i].DialogCusto);
				}
			}
			m_dialogCountText.text = getCountString(m_dialogsSelected.Count, CustomisationDictionary.DIALOGS_COUNT);
		}

		private string getCountString(int value, int max)
		{
			// An exact count is white; any other count uses m_wrongCountColor. For example, 3 of 4
			// gives the 3 in that colour followed by " / 4".
			string colorHex = ColorUtility.ToHtmlStringRGBA((value == max) ? Color.white : m_wrongCountColor);
			return "<color=#" + colorHex + ">" + value + "</color> / " + max;
		}
	}
}
