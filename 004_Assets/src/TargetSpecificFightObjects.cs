/*
 * Builds one context per fight object of a chosen side and summon family, so a script can run on
 * each of them. Each new ScriptContextIsoObject keeps the incoming context's trigger, and no
 * matching objects gives an empty array.
 */
using Pelnerix.Core;
using System.Collections.Generic;
using UnityEngine;

public class TargetSpecificFightObjects : BaseMultipleTargets
{
    protected com.pelnerix.omg.data.SummonFamily m_family;
    protected FightSide m_side = FightSide.Allied;

    public FightSide Side { get { return m_side; } set { m_side = value; } }
    public com.pelnerix.omg.data.SummonFamily Family { get { return m_family; } set { m_family = value; } }

    #region IBaseMultipleTargets methods
    public override ScriptContext[] GetContexts(IScriptContext context)
    {
        // The configured side is read as seen on my turn; on the opponent's turn, Swap() is
        // applied to it.
        FightSide side = OmgMain.FightInfo.IsMyTurn ? m_side : m_side.Swap();

        Board board = OmgMain.Playground.Board;

        List<ScriptContextIsoObject> contexts = new List<ScriptContextIsoObject>();
        foreach(FightObject fightObject in board.GetFightObjects(side, m_family))
        {
            contexts.Add(new ScriptContextIsoObject(context.trigger, fightObject));
        }

        return contexts.ToArray();
    }
    #endregion
}
