/*
 * Extends a summon's fight object tooltip with an optional card tooltip and an optional bodyguard
 * tooltip, both built once in the constructor. Create and Release run the base behavior first,
 * then forward to whichever child tooltips exist.
 */
using Pelnerix.Core;

public class SummonTooltip : FightObjectTooltip
{
    readonly CardTooltip m_cardTooltip;
    readonly BodyGuardTooltip m_bodyGuardTooltip;

    public SummonTooltip(SummonController summon, FightObjectTooltipParameters parameters, CardTooltipParameters cardTooltipParameters)
        : base(summon, parameters, cardTooltipParameters)
    {
        // Without card parameters no card tooltip is built, and Create and Release skip it.
        if (null != cardTooltipParameters)
        {
            m_cardTooltip = new CardTooltip(cardTooltipParameters, summon);
        }

        // When a protecting id exists, the matching summon goes first and this summon second with
        // false; if the lookup fails, no bodyguard tooltip is built.
        Option<int> fightObjectProtecting = summon.FightObjectProtecting;
        if (fightObjectProtecting.HasValue)
        {
            Option<SummonController> fightObject = OmgMain.GetFightObject<SummonController>(fightObjectProtecting.Value);
            if (fightObject.HasValue)
            {
                m_bodyGuardTooltip = new BodyGuardTooltip(fightObject.Value, summon, false);
            }
        }
        else
        {
            // Reached only without a protecting id; here this summon goes first, the board object
            // second, with true. A result that is not a BoardObject becomes null and is skipped.
            Option<int> fightObjectProtected = summon.FightObjectProtected;
            if (fightObjectProtected.HasValue)
            {
                var fightObject = OmgMain.Playground.Board.GetFightObject(fightObjectProtected.Value) as BoardObject;
                if (null != fightObject)
                {
                    m_bodyGuardTooltip = new BodyGuardTooltip(summon, fightObject, true);
                }
            }
        }
    }

    public override void Create()
    {
        base.Create();

        if (null != m_cardTooltip)
        {
            m_cardTooltip.Create();
        }

        if (null != m_bodyGuardTooltip)
        {
            m_bodyGuardTooltip.Create();
        }
    }

    public override void Release()
    {
        base.Release();

        if (null != m_cardTooltip)
        {
            m_cardTooltip.Release();
        }

        if (null != m_bodyGuardTooltip)
        {
            m_bodyGuardTooltip.Release();
        }
    }
}
