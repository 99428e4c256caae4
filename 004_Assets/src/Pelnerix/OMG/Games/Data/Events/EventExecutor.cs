using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Pelnerix.OMG.Games.Data.Events
{
	/// <summary>
	/// Typed base for event handlers: the non-generic IEventExecutor entry points cast the event to
	/// T, so registering an executor under a type other than T throws InvalidCastException on first
	/// use.
	/// </summary>
	public abstract class EventExecutor<T> : IEventExecutor where T : class, GameEvent
	{
		protected EventExecutor()
		{
		}
		
		/// <summary>
		/// The cast also means a null or wrongly typed context request fails here rather than in
		/// the override.
		/// </summary>
		public ScriptContext CreateScriptContext(GameEvent evt) => this.CreateScriptContext((T)evt);
		public void ExecuteImmediate(GameEvent evt, GameEvent parent) => this.ExecuteImmediate((T)evt, parent);
		public void StopImmediate(GameEvent evt, GameEvent parent) => this.StopImmediate((T)evt, parent);

		// Override to create specific contexts for a Game Event.
		protected virtual ScriptContext CreateScriptContext(T evt) => null;

		public IEnumerator Execute(GameEvent evt, GameEvent parent) => this.Execute((T)evt, parent);
		public IEnumerator Stop(GameEvent evt, GameEvent parent) => this.Stop((T)evt, parent);
		
		// Override to execute immediate actions for a specific Game Event.
		protected virtual void ExecuteImmediate(T evt, GameEvent parent)
		{
		}

		// Override to execute immediate actions for a specific Stop Game Event.
		protected virtual void StopImmediate(T evt, GameEvent parent)
		{
		}

		// Override to execute actions for a given Game Event.
		// Default behavior: nothing. Can be left as-is to not bother with non-visible Game Events.
		protected virtual IEnumerator Execute(T evt, GameEvent parent)
		{
			// Yields nothing, so callers that iterate the result finish at once for events with no
			// visible playback.
			yield break;
		}
		
		// Override to stop actions for a given Game Event.
		// Default behavior: nothing. Can be left as-is to not bother with non-visible Game Events.
		protected virtual IEnumerator Stop(T evt, GameEvent parent)
		{
			yield break;
		}

		/// <summary>
		/// Runs each handler of a hook in turn: calling the hook itself hands back only the last
		/// handler's enumerator, so the others would never run.
		/// </summary>
		protected static IEnumerator RunHandlers(Func<T, IEnumerator> hook, T evt)
		{
			foreach (Func<T, IEnumerator> handler in hook.GetInvocationList())
			{
				yield return handler(evt);
			}
		}
	}
}
