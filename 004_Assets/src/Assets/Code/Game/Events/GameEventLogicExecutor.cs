using System.Collections;
using System.Collections.Generic;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using UnityEngine;

namespace Assets.Code.Game.Events
{
	/** Resouble execution of Game Events. */
	public static class GameEventLogicExecutor
	{
		/** Public Events of the current execution. */
		public static ExecutionTree Current { get { return m_current; } }
		/** ScriptContextStack of the current execution. */
		public static ScriptContextStack ContextStack { get { return m_current.ContextStack; } }
		
		/** Hierarchy of the current execution. */
		public static GameEventHierarchy Hierarchy { get { return m_hierarchy; } }
	
		/** Is a Game Event sequence being executed. */
		public static bool executing { get { return m_executing; } }

		/** Execute a sequence of Game Events without animations. Used at each beginning of turn. */
		public static void ExecuteImmediate( IEnumerable<GameEvent> list )
		{
			// Runs in list order, depth first through triggered events, so board state is applied
			// in the order the server produced it.
			foreach( var current in list )
			{
				ExecuteImmediate( current, null );
			}
		}
		
		/** Execute a sequence of Game Events. */
		public static IEnumerator Execute( IEnumerable<GameEvent> list )
		{
			// A batch that arrives during playback is queued rather than run alongside, since both
			// would share m_current and its context stack.
			if( m_executing )
			{
				m_pending.Enqueue( list );
				yield break;
			}
			
			m_executing = true;
			// The tree is built from the whole batch before any of it plays.
			m_current.Build( list );
			
			var treeExecutor = m_current.Execute();
			while( treeExecutor.MoveNext() )
			{
				yield return treeExecutor.Current;
			}
            
			// Clear out Context Stack and Game Events after execution.
			m_current.ContextStack.Clear();
			m_current.Clear();

			// Queued batches play in arrival order before the flag is released, so a new call
			// during this loop is queued as well.
			while( m_pending.Count > 0 )
			{
				list = m_pending.Dequeue();
				m_current.Build( list );
				
				treeExecutor = m_current.Execute();
				while( treeExecutor.MoveNext() )
				{
					yield return treeExecutor.Current;
				}
            
				// Clear out Context Stack and Game Events after execution.
				m_current.ContextStack.Clear();
				m_current.Clear();
			}
			
			// The hierarchy is kept through all queued batches and cleared only once the queue is
			// empty.
			m_hierarchy.Clear();
			
			var boardSynchronizedState = OmgMain.BoardSynchronizedState;
			boardSynchronizedState?.Cleanup();

			// Set last, so Cancel keeps waiting until cleanup has finished.
			m_executing = false;
		}

		/** Coroutine used to cancel Game Events. */
		public static IEnumerator Cancel()
		{
			// When nothing is running this returns at once without touching the queue.
			if( m_executing )
			{
				Invalidate();
			
				while( m_executing )
				{
					yield return null;
				}	
			}
		}

		public static void Invalidate()
		{
			m_current.Cancel();
			// Dropping the queue stops Execute from starting further batches once the current tree
			// ends.
			m_pending.Clear();
		}
		
		/** Execute the immediate data of a Game Event and all sub events. */
		private static void ExecuteImmediate( GameEvent current, HierarchyItem parentItem )
		{
			// Stop events take the stop path even at top level, so their children are stopped and
			// not created.
			if( current is EffectStoppedEvent )
			{
				StopImmediate( current, parentItem );
				return;
			}
			
			var parent = parentItem?.gameEvent;
			var item = new HierarchyItem( current, parentItem );
			// Recorded before the executor runs; adding the same event instance twice makes the
			// hierarchy Add be called again for that key.
			m_hierarchy.Add( current, item );

			AddToHistory( current, parent );

			var executor = GameEventLogic.GetExecutor( current );
			executor.ExecuteImmediate( current, parent );

			// Children go in after their parent, so a child handler sees the board state the
			// parent has already applied.
			if( current.HasTriggeredEvents( ) )
			{
				foreach( var e in current.TriggeredEvents )
				{
					ExecuteImmediate( e, item );
				}
			}
		}
		
		/** Execute the immediate data of a Stop Game Event and all sub events. */
		private static void StopImmediate( GameEvent current, HierarchyItem parentItem )
		{
			var parent = parentItem?.gameEvent;
			var item = new HierarchyItem( current, parentItem );
			m_hierarchy.Add( current, item );

			AddStopToHistory( current, parent );
			
			var executor = GameEventLogic.GetExecutor( current );
			executor.StopImmediate( current, parent );
			
			if( current.HasTriggeredEvents( ) )
			{
				// Children of a stop event are stopped as well. Any other event on this path has
				// its children created.
				var createInsteadOfStop = !( current is EffectStoppedEvent );
				foreach( var e in current.TriggeredEvents )
				{
					if ( createInsteadOfStop )
						ExecuteImmediate( e, item );
					else
						StopImmediate( e, item );
				}
			}
		}
		
		private static void AddToHistory( GameEvent current, GameEvent parent )
		{
			var fightUI = OmgMain.FrontGameUI;
			if( null != fightUI )
			{
				// A history failure is logged and dropped, so the board state update that follows
				// still runs.
				try
				{
					fightUI.History.Add( current, parent );	
				}
				catch( System.Exception exception )
				{
					Debug.LogError( "[History Exception] " + exception.Message );
					Debug.LogException( exception );
				}
			}
		}

		private static void AddStopToHistory( GameEvent current, GameEvent parent )
		{
			var fightUI = OmgMain.FrontGameUI;
			if( null != fightUI )
			{
				try
				{
					fightUI.History.AddStop( current, parent );	
				}
				catch( System.Exception exception )
				{
					Debug.LogError( "[History Exception] " + exception.Message );
					Debug.LogException( exception );
				}
			}
			
		}
		
		private static readonly ExecutionTree m_current = new ExecutionTree();
		private static readonly GameEventHierarchy m_hierarchy = new GameEventHierarchy();
		
		private static readonly Queue<IEnumerable<GameEvent>> m_pending = new Queue< IEnumerable<GameEvent> >( );
		private static bool m_executing = false;
	}
}
