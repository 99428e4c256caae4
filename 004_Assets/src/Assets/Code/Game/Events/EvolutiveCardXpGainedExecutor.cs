/*
 * Plays the XP-gain or level-up visual for a fight object backed by an evolutive card, then
 * continues with the base execution. The context wraps the board fight object named by the event.
 * If that object isn't found, an error is logged and no context is created, so no script plays.
 */
using System.Collections;
using Assets.Code.Game.EvolutiveCards;
using Pelnerix.OMG.Games.Data.Events;
using Pelnerix.OMG.Games.Data;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class EvolutiveCardXpGainedExecutor : EventExecutor<EvolutiveCardXpGainedEvent>
    {
        static readonly EvolutiveCardXpGainedExecutor m_instance = new EvolutiveCardXpGainedExecutor();

        public static EvolutiveCardXpGainedExecutor Instance { get { return m_instance; } }

        protected override ScriptContext CreateScriptContext(EvolutiveCardXpGainedEvent evt)
        {
            var fightObject = OmgMain.Playground.Board.GetFightObject(evt.ConcernedFightObject);
            if (null != fightObject)
                return new ScriptContextIsoObject(evt, fightObject);

            Debug.LogError("EvolutiveCardXpGainedExecutor: Could not find FightObject " + evt.ConcernedFightObject + ".");

            return null;
        }

        protected override IEnumerator Execute(EvolutiveCardXpGainedEvent evt, GameEvent parent)
        {
            var modification = evt.XpGain;

            // A zero gain ends the coroutine at once, skipping both the script and base.Execute.
            if (modification == 0)
                yield break;

            var xp = evt.XpBefore;
            var cardLevelBefore = EvolutiveCardsHelper.GetLevelAtXp(xp);
            var cardLevelAfter = EvolutiveCardsHelper.GetLevelAtXp(xp + modification);
            // Levels are computed at XpBefore and at XpBefore plus the gain, for example at 90 and
            // 110. If EvolutiveCardsHelper gives different levels for these, the LevelUp effect
            // plays, otherwise XpGain.
            var type = cardLevelAfter != cardLevelBefore ? FightObjectEventEffect.LevelUp : FightObjectEventEffect.XpGain;

            var context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            if (context != null)
            {
                var script = OmgMain.FightObjectScriptDictionary.Get(type);
                if (null != script)
                    yield return OmgMain.ScriptManager.ExecuteScript(script, context);
            }

            yield return base.Execute(evt, parent);
        }
    }
}
