/*
 * Plays the kama-gain script on the fight object that triggered a kama receipt when the amount is
 * nonzero; the context is built on the Triggerer, not on the concerned fight object.
 */
using System.Collections;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

namespace Assets.Code.Game.Events
{
	public class KamaReceivedExecutor : EventExecutor< KamaReceivedEvent >
	{
		private static readonly KamaReceivedExecutor m_instance = new KamaReceivedExecutor( );
		public static KamaReceivedExecutor Instance { get { return m_instance; } }

		protected override ScriptContext CreateScriptContext( KamaReceivedEvent evt)
		{
			// Without a Triggerer value, or when the board has no such object, no context is made
			// and a warning is logged.
			if( evt.Triggerer.HasValue )
			{
				var fightObject = OmgMain.Playground.Board.GetFightObject( evt.Triggerer.Value );
				if( null != fightObject )
				{
					return new ScriptContextIsoObject( evt, fightObject );
				}
			}
			Debug.LogWarning( "KamaReceivedExecutor: Could not find FightObject " + evt.ConcernedFightObject + "." );
			return null;
		}

		protected override IEnumerator Execute( KamaReceivedEvent evt, GameEvent parent )
		{
			var modification = evt.Amount;
			// A zero amount returns before the script and before base.Execute.
			if ( modification == 0)
			{
				yield break;
			}

			var context = GameEventLogicExecutor.ContextStack.Get < ScriptContextIsoObject >( evt );
			if( null != context )
			{
				var script = OmgMain.FightObjectScriptDictionary.Get( FightObjectEventEffect.KamaGain );
				if( null != script )
				{
					yield return OmgMain.ScriptManager.ExecuteScript( script, context );
				}
			}
            
			yield return base.Execute( evt, parent );
		}
	}
}
