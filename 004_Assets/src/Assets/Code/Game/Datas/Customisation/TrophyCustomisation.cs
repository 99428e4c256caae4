/*
 * A trophy customisation item with a sprite path and a preview path. Its description comes from
 * the key "CUSTOMISATION_TROPHY_DESC" followed directly by the id, with no separator.
 */
using Assets.Code.Game.Main;
using com.pelnerix.omg.bundle;

namespace Assets.Code.Game.Datas.Customisation
{
	public class TrophyCustomisation : global::Assets.Code.Game.Datas.Customisation.Customisation
	{
		[UnityEngine.TooltipAttribute("Keep this empty for default trophy.")]
		[UnityEngine.SerializeField]
		protected SpritePath m_spritePath;

		[UnityEngine.SerializeField]
		protected SpritePath m_previewSpritePath;

		public SpritePath spritePath => m_spritePath;

		public SpritePath previewSpritePath => m_previewSpritePath;

		public override com.pelnerix.omg.data.CustomisationType GetCustomType()
		{
			return com.pelnerix.omg.data.CustomisationType.Trophy;
		}

		/// <summary>
		/// The text depends only on the id, and the fighter argument does not change it.
		/// </summary>
		public string GetDisplayText(global::Assets.Code.Game.Main.Fighter fighter = null)
		{
			string labelKey = "CUSTOMISATION_TROPHY_DESC" + Id.Value;
			return GameSingleton.GetText(labelKey);
		}
	}
}
