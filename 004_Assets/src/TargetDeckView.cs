/*
 * Targets one of the board's card piles, chosen by pile type and by side. The side is either
 * fixed, the player's or the opponent's, or relative to whose turn it is. Position and sorting
 * layer are derived from the resolved pile.
 */
using UnityEngine;

public class TargetDeckView : BaseTarget, IBaseTargetWithTarget, IBaseTargetWithWorldPosition, IBaseTargetWithPrefabAffector
{
    /// <summary>
    /// PlayerGod and OpponentGod name a fixed side; Current and Opposite follow the turn, so they
    /// swap sides when the turn changes.
    /// </summary>
    public enum GodTarget
    {
        PlayerGod,
        OpponentGod,
        Current,
        Opposite
    }
    protected BoardPile.PileType m_type;
    protected GodTarget m_godTarget = GodTarget.PlayerGod;
    #region Properties
    public BoardPile.PileType Type
    {
        get { return m_type; }
        set { m_type = value; }
    }
    
    public GodTarget godTarget
    {
        get { return m_godTarget; }
        set { m_godTarget = value; }
    }
    #endregion

    #region IBaseTargetWithTarget members
    public MonoBehaviour GetTarget(IScriptContext context)
    {
        switch(m_godTarget)
        {
            case GodTarget.PlayerGod:
                return OmgMain.Playground.Board.GetPile(FightSide.Allied, m_type);
            case GodTarget.OpponentGod:
                return OmgMain.Playground.Board.GetPile(FightSide.Opponent, m_type);
            case GodTarget.Current:
                FightSide current = OmgMain.FightInfo.IsMyTurn ? FightSide.Allied : FightSide.Opponent;
                return OmgMain.Playground.Board.GetPile(current, m_type);
            case GodTarget.Opposite:
                FightSide opposite = OmgMain.FightInfo.IsMyTurn ? FightSide.Opponent : FightSide.Allied;
                return OmgMain.Playground.Board.GetPile(opposite, m_type);
        }

        // Reached only for a value outside the enum.
        return null;
    }
    #endregion

    public Vector3? GetWorldPosition(IScriptContext context)
    {
        // A null pile, or a target that is not a BoardPile, logs a warning and gives no position.
        BoardPile deckPile = GetTarget(context) as BoardPile;
        if (null != deckPile)
        {
            return deckPile.transform.position;
        }
        
        Debug.LogWarning("[TargetDeckView] Could not find requested board pile: " + m_godTarget + ", " + m_type);
        return null;
    }

    public Vector3 GetScale(IScriptContext context)
    {
        return Vector3.one;
    }

    public int GetSortingLayerId(IScriptContext context)
    {
        // Fixed sides map straight to their sorting layer without resolving the pile.
        if (m_godTarget == GodTarget.PlayerGod)
        {
            return OmgMain.MatchPrefabsFactory.PlayerSortingLayerId;
        }
        else if (m_godTarget == GodTarget.OpponentGod)
        {
            return OmgMain.MatchPrefabsFactory.OpponentSortingLayerId;
        }
        else
        {
            BoardPile deckPile = GetTarget(context) as BoardPile;
            if (null != deckPile)
            {
                // Turn-relative targets use the pile's own side to pick the layer; an unresolved
                // pile falls back to layer 0.
                return deckPile.IsMine ? OmgMain.MatchPrefabsFactory.PlayerSortingLayerId : OmgMain.MatchPrefabsFactory.OpponentSortingLayerId;
            }
        }
        return 0;
    }
}
