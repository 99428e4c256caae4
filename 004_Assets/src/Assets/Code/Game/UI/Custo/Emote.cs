/*
 * One toggleable emote cell that shows a customisation's preview sprite and reports its toggle
 * changes through OnToggleChanged.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.Datas.Customisation;
using com.pelnerix.omg.bundle;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Custo
{
	public class Emote : MonoBehaviour
	{
		[SerializeField]
		private Toggle m_toggle;

		[SerializeField]
		private Image m_emoteImage;

		private ChatEmoteCustomisation m_dialog;

		public Action<Emote> OnToggleChanged;

		public ChatEmoteCustomisation EmoteCusto
		{
			get
			{
				return m_dialog;
			}
		}

		public Toggle Toggle
		{
			get
			{
				return m_toggle;
			}
		}

		private void Start()
		{
			((UnityEvent<bool>)m_toggle.onValueChanged).AddListener(delegate(bool value)
			{
				OnToggleChanged.SafeInvoke(this);
			});
		}

		/// <summary>
		/// Loads the sprite synchronously from the "customisations" bundle. When called by
		/// CustoUI's refresh, this happens after that bundle has loaded and before it is unloaded.
		/// A missing preview path clears the image.
		/// </summary>
		public void setInfo(ChatEmoteCustomisation dialog)
		{
			m_dialog = dialog;
			SpritePath previewSpritePath = dialog.previewSpritePath;
			if (previewSpritePath == null)
			{
				m_emoteImage.sprite = null;
				return;
			}
			Sprite sprite = previewSpritePath.LoadImmediate("customisations");
			m_emoteImage.sprite = sprite;
		}
	}
}
