/*
 * Applies and removes a card cost modifier on a player and refreshes the action points shown on
 * that player's hand. ExecuteImmediate finds the Fighter, turns the event's JSON card filter into
 * a CardsFilter and adds the modifier under the event id. StopImmediate removes it by the same id.
 * Both refresh the hand through RefreshHandView when the fighter exists.
 */
using Assets.Code.Game.Main;
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;
using Newtonsoft.Json;

namespace Assets.Code.Game.Events
{
    public class PlayerCardCostModifiedExecutor : EventExecutor<PlayerCardCostModifiedEvent>
    {
        static readonly PlayerCardCostModifiedExecutor m_instance = new PlayerCardCostModifiedExecutor();
        public static PlayerCardCostModifiedExecutor Instance {
            get
            {
                return m_instance;
            }
        }

        #region EVENT LOGIC EXECUTION

        protected override void ExecuteImmediate(PlayerCardCostModifiedEvent evt, GameEvent parent)
        {
            Fighter fighter = OmgMain.FightInfo.GetFighter(evt.ConcernedPlayer);

            if (null != fighter)
            {
                try
                {
                    // The regex adds the assembly to each $type in com.pelnerix.omg.data: "$type":
                    // "com.pelnerix.omg.data.Foo" becomes "$type": "com.pelnerix.omg.data.Foo,
                    // Pelnerix.OMG.Data", and an optional space after the colon is kept as it was.
                    string filterWithAssembly = System.Text.RegularExpressions.Regex.Replace(evt.Filter,
                        @"(""\$type"": ?""com\.pelnerix\.omg\.data\.)([\w]*)("")", @"$1$2, Pelnerix.OMG.Data$3");

                    CardsFilter filter = JsonConvert.DeserializeObject<CardsFilter>(filterWithAssembly, GameDataSerialization.JSON_SETTINGS);

                    fighter.AddCardCostModifier(evt.Id, evt.Value, filter, evt.SetInsteadOfUpdate, evt.ImmutableSet);
                }
                catch (System.Exception ex)
                {
                    // A bad filter or a failed add is only logged; the hand is still refreshed and
                    // the base step still runs.
                    UnityEngine.Debug.LogError("PlayerCardCostModifiedExecutor: Could not add cost modfier " + ex);
                }

                RefreshHandView(fighter);
            }
            else
            {
                UnityEngine.Debug.LogError("PlayerCardCostModifiedExecutor: Could not find fighter #" + evt.ConcernedPlayer);
            }

            base.ExecuteImmediate(evt, parent);
        }

        protected override void StopImmediate(PlayerCardCostModifiedEvent evt, GameEvent parent)
        {
            Fighter fighter = OmgMain.FightInfo.GetFighter(evt.ConcernedPlayer);

            if (null != fighter)
            {
                // Remove cost modifier
                if (0 != evt.Value || evt.SetInsteadOfUpdate)
                {
                    // Removal happens only for a nonzero value or a set; an update by 0 is not
                    // removed here.
                    fighter.RemoveCardCostModifier(evt.Id);
                }

                RefreshHandView(fighter);
            }
            else
            {
                UnityEngine.Debug.LogError("PlayerCardCostModifiedExecutor: Could not find fighter " + evt.ConcernedPlayer);
            }
        }

        private static void RefreshHandView(Fighter fighter)
        {
            // The fighter's index gives its side, and only that side's cards are refreshed.
            OmgMain.FrontGameUI.RefreshCardsActionPoints(OmgMain.FightInfo.GetSide(fighter.Index));
        }

        #endregion
    }
}
