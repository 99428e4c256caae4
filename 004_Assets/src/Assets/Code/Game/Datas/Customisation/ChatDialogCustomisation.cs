/*
 * A chat-dialog customisation item that carries a god emotion and builds its localized line from
 * the key "FASTCHAT_ENTRY_" followed by its id.
 */
using Assets.Code.Game.Main;

namespace Assets.Code.Game.Datas.Customisation
{
	public class ChatDialogCustomisation : global::Assets.Code.Game.Datas.Customisation.Customisation
	{
		[UnityEngine.SerializeField]
		private GodEmotion m_emotion;

		public override com.pelnerix.omg.data.CustomisationType GetCustomType()
		{
			return com.pelnerix.omg.data.CustomisationType.ChatDialog;
		}

		public GodEmotion GetEmotion()
		{
			return m_emotion;
		}

		public string GetDisplayText(global::Assets.Code.Game.Main.Fighter fighter = null)
		{
			string labelKey = "FASTCHAT_ENTRY_" + Id.Value;
			// Only entry 875 is formatted with the fighter's victory and defeat counts, and with
			// no fighter both arguments are 0.
			if (Id.Value == 875)
			{
				int victoryCount = 0;
				int defeatCount = 0;
				if (fighter != null)
				{
					victoryCount = fighter.VictoryCount;
					defeatCount = fighter.DefeatCount;
				}
				return GameSingleton.GetText(labelKey, victoryCount, defeatCount);
			}
			return GameSingleton.GetText(labelKey);
		}
	}
}
