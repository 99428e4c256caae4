using com.pelnerix.omg.data;
using Pelnerix.Core;

/// <summary>
/// Plain state of one Dofus on the board, shaped like SummonSynchronizedState and
/// AoeSynchronizedState. Its type stays hidden to the opponent until revealed.
/// </summary>
public class DofusSynchronizedState : FightObjectSynchronizedState, WithProtectable
{
	public int life;
	public DofusType type;
	public bool revealed;

	public Option<int> FightObjectProtecting { get; set; }

	public DofusSynchronizedState(uint pTradingCardId, int pId, bool pIsMine, Coords pCoords, int pLife)
		: base(pTradingCardId, pId, pIsMine, pCoords)
	{
		this.life = pLife;
		this.FightObjectProtecting = Option.None<int>();
	}

	/// <summary>
	/// A Dofus whose life fell to zero stays on the board as destroyed.
	/// </summary>
	public bool IsDestroyed
	{
		get { return life <= 0; }
	}
}
