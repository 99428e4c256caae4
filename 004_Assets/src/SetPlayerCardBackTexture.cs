/*
 * At start, chooses a fighter from the fight info by the configured side and puts that fighter's
 * card back texture on a particle renderer.
 */
using Assets.Code.Game.Main;
using JetBrains.Annotations;
using UnityEngine;

public class SetPlayerCardBackTexture : MonoBehaviour {

    private enum FighterSide
    {
        Allied,
        Opponent,
        Current,
        CurrentOpponent
    }

    [SerializeField] private ParticleSystemRenderer m_renderer;
    [SerializeField] private FighterSide m_fighterSide;

    [UsedImplicitly]
    private void Start()
    {
        // Outside a fight the error is logged and the renderer keeps its material.
        var fightInfo = OmgMain.FightInfo;
        if (fightInfo == null)
        {
            Debug.LogError("Must be used in a fight");
            return;
        }
        var fighter = GetFighter(fightInfo);
        // Renderer.material gives this renderer its own material instance, so other renderers
        // sharing the asset are unaffected.
        m_renderer.material.mainTexture = fighter.Customisations.cardBack.BackSprite.texture;
    }

    private Fighter GetFighter(FightInfo fightInfo)
    {
        switch (m_fighterSide)
        {
            case FighterSide.Allied:
                return fightInfo.Allied;

            case FighterSide.Opponent:
                return fightInfo.Opponent;

            // Current is the fighter whose turn it is: Allied when IsMyTurn, otherwise Opponent;
            // CurrentOpponent is the other one.
            case FighterSide.Current:
                return fightInfo.GetFighter(fightInfo.IsMyTurn ? FightSide.Allied : FightSide.Opponent);

            case FighterSide.CurrentOpponent:
                return fightInfo.GetFighter(fightInfo.IsMyTurn ? FightSide.Opponent : FightSide.Allied);
        }
        Debug.LogError(" not handled: " + m_fighterSide);
        return fightInfo.Allied;
    }


}
