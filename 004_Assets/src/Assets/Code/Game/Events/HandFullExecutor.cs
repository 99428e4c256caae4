/*
 * Shows the local player a card-limit-in-hand error popup when a full-hand event concerns their
 * own side; no script or animation is played.
 */
using Pelnerix.Core;
using System.Collections;
using Pelnerix.Framework.i18n;
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
	public class HandFullExecutor : EventExecutor<HandFullEvent>
	{
		private static readonly HandFullExecutor m_instance = new HandFullExecutor();
		public static HandFullExecutor Instance { get { return m_instance; } }
		
		public HandFullExecutor()
        {
	    }
	    /// <summary>
	    /// Not an iterator, so the popup appears as soon as Execute is called, before the returned
	    /// enumerator is ever stepped.
	    /// </summary>
	    protected override IEnumerator Execute(HandFullEvent evt, GameEvent parent)
	    {
		    var localFightSide = OmgMain.FightInfo.GetSide(evt.ConcernedPlayer);
		    if (localFightSide.IsMine())
		    {
			    PopupInfoUI.DisplayInGameError( GameSingleton.GetText(i18nTextKey.CARD_LIMIT_IN_HAND), 1.0f);
		    }
		    return base.Execute(evt, parent);
	    }
	}
}
