/*
 * A pedestal customisation item that holds two sprite pairs, a pedestal pair and a medallion pair,
 * each with a full sprite and a preview.
 */
using Assets.Code.Game.Main;
using com.pelnerix.omg.bundle;

namespace Assets.Code.Game.Datas.Customisation
{
	public class PedestalCustomisation : global::Assets.Code.Game.Datas.Customisation.Customisation
	{
		[UnityEngine.TooltipAttribute("Keep this empty for default pedestals.")]
		[UnityEngine.Header("Pedestal")]
		[UnityEngine.SerializeField]
		protected SpritePath m_spritePath;

		[UnityEngine.SerializeField]
		protected SpritePath m_previewSpritePath;

		[UnityEngine.Header("Medallion")]
		[UnityEngine.TooltipAttribute("Keep this empty for default medallions.")]
		[UnityEngine.SerializeField]
		protected SpritePath m_medallionSpritePath;

		[UnityEngine.SerializeField]
		protected SpritePath m_medallionPreviewSpritePath;

		/// <summary>
		/// When the mobile UI preference is on, both public paths return the medallion sprites.
		/// Otherwise they return the pedestal sprites, so callers never choose the pair themselves
		/// and the choice follows the preference at read time.
		/// </summary>
		public SpritePath spritePath => PlayerPreferences.UseMobileUI ? m_medallionSpritePath : m_spritePath;

		public SpritePath previewSpritePath => PlayerPreferences.UseMobileUI ? m_medallionPreviewSpritePath : m_previewSpritePath;

		public override com.pelnerix.omg.data.CustomisationType GetCustomType()
		{
			return com.pelnerix.omg.data.CustomisationType.Pedestal;
		}
	}
}
