/*
 * Relays opponent chat. FastChat forwards dialog and emote objects to whoever subscribes to its
 * two events. The extension methods sort FastChatEntry values into dialog texts (TEXT_1 to TEXT_6)
 * and emotes (EMOTE_1 to EMOTE_4), and an entry in neither set answers false to both.
 */
using System;
using Assets.Code.Game.Datas.Customisation;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.UI.FastChat
{
	public class FastChat
	{
		#region Unity callbacks

		public event Action<ChatDialogCustomisation> OnDisplayOpponentDialog;
		public event Action<FastChatEntry> OnDisplayOpponentEmote;

		#endregion

		#region Custom callbacks

		public void DisplayOpponentDialog(ChatDialogCustomisation chatDialog)
		{
			OnDisplayOpponentDialog.SafeInvoke(chatDialog);
		}

		public void DisplayOpponentEmote(FastChatEntry emote)
		{
			OnDisplayOpponentEmote.SafeInvoke(emote);
		}

		#endregion
	}

	public static class FastChatExtensions
	{
		/// <summary>
		/// Only the six TEXT values count, so a new text entry needs its own case here.
		/// </summary>
		public static bool IsDialog(this FastChatEntry entry)
		{
			switch (entry)
			{
				case FastChatEntry.TEXT_1:
				case FastChatEntry.TEXT_2:
				case FastChatEntry.TEXT_3:
				case FastChatEntry.TEXT_4:
				case FastChatEntry.TEXT_5:
				case FastChatEntry.TEXT_6:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Only the four EMOTE values count; every other entry falls to false.
		/// </summary>
		public static bool IsEmote(this FastChatEntry entry)
		{
			switch (entry)
			{
				case FastChatEntry.EMOTE_1:
				case FastChatEntry.EMOTE_2:
				case FastChatEntry.EMOTE_3:
				case FastChatEntry.EMOTE_4:
					return true;
				default:
					return false;
			}
		}
	}
}
