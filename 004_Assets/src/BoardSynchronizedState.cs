using System;
using System.Collections.Generic;
using Assets.Code.Game.Main;
using Pelnerix.Core;

/// <summary>
/// Plain state of every object on the board (summons, AOEs, Dofus), kept by id apart from the
/// views. The game event executors write to it at once; the views catch up when the events play.
/// A removed object is only marked removed, so later events of the same batch still find it;
/// Cleanup drops the marked ones once the batch has run.
/// </summary>
public class BoardSynchronizedState
{
	protected readonly Dictionary<int, FightObjectSynchronizedState> m_fightObjects = new Dictionary<int, FightObjectSynchronizedState>();
	protected readonly List<SummonSynchronizedState> m_summons = new List<SummonSynchronizedState>();
	protected readonly List<AoeSynchronizedState> m_aoes = new List<AoeSynchronizedState>();
	protected readonly List<DofusSynchronizedState> m_dofuses = new List<DofusSynchronizedState>();

	public BoardSynchronizedState()
	{
	}

	/// <summary>
	/// Null when no object has this id.
	/// </summary>
	public FightObjectSynchronizedState Get(int id)
	{
		FightObjectSynchronizedState state;
		m_fightObjects.TryGetValue(id, out state);
		return state;
	}

	/// <summary>
	/// Null when no object has this id or it is not a T.
	/// </summary>
	public T Get<T>(int id) where T : FightObjectSynchronizedState
	{
		return Get(id) as T;
	}

	public void AddSummon(SummonSynchronizedState summon)
	{
		m_fightObjects[summon.id] = summon;
		m_summons.Add(summon);
	}

	public void AddAoe(AoeSynchronizedState aoe)
	{
		m_fightObjects[aoe.id] = aoe;
		m_aoes.Add(aoe);
	}

	public void AddDofus(DofusSynchronizedState dofus)
	{
		m_fightObjects[dofus.id] = dofus;
		m_dofuses.Add(dofus);
	}

	/// <summary>
	/// Marks the object removed; it leaves the state at the next Cleanup.
	/// </summary>
	public void RemoveFightObject(int id)
	{
		FightObjectSynchronizedState state = Get(id);
		if (state != null)
		{
			state.isRemoved = true;
		}
	}

	/// <summary>
	/// Drops every object marked removed.
	/// </summary>
	public void Cleanup()
	{
		m_summons.RemoveAll(s => s.isRemoved);
		m_aoes.RemoveAll(a => a.isRemoved);
		m_dofuses.RemoveAll(d => d.isRemoved);

		List<int> removed = new List<int>();
		foreach (KeyValuePair<int, FightObjectSynchronizedState> pair in m_fightObjects)
		{
			if (pair.Value.isRemoved)
			{
				removed.Add(pair.Key);
			}
		}
		foreach (int id in removed)
		{
			m_fightObjects.Remove(id);
		}
	}

	public Option<DofusSynchronizedState> GetDofusAt(Coords coords)
	{
		foreach (DofusSynchronizedState dofus in m_dofuses)
		{
			if (!dofus.isRemoved && dofus.coords == coords)
			{
				return Option.Some(dofus);
			}
		}
		return Option.None<DofusSynchronizedState>();
	}

	public IEnumerable<CardTargetLocationPlayable> GetSummonLocations(Predicate<SummonSynchronizedState> predicate = null)
	{
		return GetLocations(m_summons, predicate);
	}

	public IEnumerable<CardTargetLocationPlayable> GetAOELocations(Predicate<AoeSynchronizedState> predicate = null)
	{
		return GetLocations(m_aoes, predicate);
	}

	/// <summary>
	/// Dofus still standing (life above zero).
	/// </summary>
	public IEnumerable<CardTargetLocationPlayable> GetDofusLocations(Predicate<DofusSynchronizedState> predicate = null)
	{
		return GetLocations(m_dofuses, d => !d.IsDestroyed && (predicate == null || predicate(d)));
	}

	/// <summary>
	/// Dofus whose life has fallen to zero.
	/// </summary>
	public IEnumerable<CardTargetLocationPlayable> GetDestroyedDofusLocations(Predicate<DofusSynchronizedState> predicate = null)
	{
		return GetLocations(m_dofuses, d => d.IsDestroyed && (predicate == null || predicate(d)));
	}

	/// <summary>
	/// Cells of the allied spawn area (spawnAreaSize columns in front of the allied Dofus) with no
	/// summon on them; when aoeOccupies is set, a cell with an AOE is not empty either.
	/// </summary>
	public List<CardTargetLocationPlayable> GetEmptyAlliedSpawnCellLocations(bool aoeOccupies)
	{
		Fighter allied = OmgMain.FightInfo.Allied;
		List<CardTargetLocationPlayable> cells = new List<CardTargetLocationPlayable>();
		foreach (CardTargetLocationPlayable cell in BoardHelper.GetCardTargets(c => IsEmpty(c, aoeOccupies), 1, allied.spawnAreaSize, FightSide.Allied))
		{
			cells.Add(cell);
		}
		return cells;
	}

	protected bool IsEmpty(Coords coords, bool aoeOccupies)
	{
		if (m_summons.Exists(s => !s.isRemoved && s.coords == coords))
		{
			return false;
		}
		return !aoeOccupies || !m_aoes.Exists(a => !a.isRemoved && a.coords == coords);
	}

	protected static IEnumerable<CardTargetLocationPlayable> GetLocations<T>(List<T> states, Predicate<T> predicate) where T : FightObjectSynchronizedState
	{
		// A copy, so the caller may change the board while walking the result.
		List<CardTargetLocationPlayable> locations = new List<CardTargetLocationPlayable>(states.Count);
		foreach (T state in states)
		{
			if (!state.isRemoved && (predicate == null || predicate(state)))
			{
				locations.Add(new CardTargetCell(state.coords));
			}
		}
		return locations;
	}
}
