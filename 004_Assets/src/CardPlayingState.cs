/*
 * Holds a deferred action fixed at construction and two one-way flags, played and deferred, which
 * can only be set to true and have no way to be cleared.
 */
using System;

public class CardPlayingState {
	private bool played;

	public bool Played {
		get {
			return played;
		}
	}

	public void SetPlayed() {
		played = true;
	}

	private bool deferred;

	public bool Deferred {
		get {
			return deferred;
		}
	}

	public void SetDeferred() {
		deferred = true;
	}

	private readonly Action m_deferredAction;

	public CardPlayingState(Action deferredAction) {
		m_deferredAction = deferredAction;
	}

	public Action DeferredAction {
		get {
			return m_deferredAction;
		}
	}
}
