/*
 * A chat-emote customisation item that only exposes serialized data (an animation name, a preview
 * sprite path and an emote prefab path) and reports its type as ChatEmote. This class loads none
 * of these assets itself.
 */
using Assets.Code.Game.Main;
using com.pelnerix.omg.bundle;

namespace Assets.Code.Game.Datas.Customisation
{
	public class ChatEmoteCustomisation : global::Assets.Code.Game.Datas.Customisation.Customisation
	{
		[UnityEngine.SerializeField]
		private string m_animName;

		[UnityEngine.SerializeField]
		protected SpritePath m_previewSpritePath;

		[UnityEngine.SerializeField]
		protected PrefabPath m_emotePrefab;

		public string animationName => m_animName;

		public SpritePath previewSpritePath => m_previewSpritePath;

		public PrefabPath emotePrefab => m_emotePrefab;

		public override com.pelnerix.omg.data.CustomisationType GetCustomType()
		{
			return com.pelnerix.omg.data.CustomisationType.ChatEmote;
		}
	}
}
