namespace Assets.Code.Game.Main
{
	/// <summary>
	/// Summary of the last match, set to null by OmgMain.ClearFightInfo.
	/// </summary>
	public class MatchSummary
	{
		/// <summary>
		/// L'incarnation choisie par le joueur pour jouer la partie.
		/// </summary>
		public global::com.pelnerix.omg.data.God UsedGod { get; set; }

		/// <summary>
		/// La raison de la fin de la partie.
		/// </summary>
		public EndFight EndFight { get; set; }
	}
}
