/*
 * Adds and removes a damage boost on a player during the visual passes, then refreshes the damage
 * shown on that player's cards. Execute finds the Fighter, converts the event's JSON card filter
 * into a CardsFilter and adds the boost under the event id. Stop removes the boost with that id.
 * Both log an error when the fighter is missing and still continue to the base step.
 */
using System.Collections;
using Assets.Code.Game.Main;
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;
using Newtonsoft.Json;

namespace Assets.Code.Game.Events
{
    public class PlayerDamagesBoostExecutor : EventExecutor<PlayerDamagesBoostEvent>
    {
        static readonly PlayerDamagesBoostExecutor m_instance = new PlayerDamagesBoostExecutor();
        public static PlayerDamagesBoostExecutor Instance {
            get
            {
                return m_instance;
            }
        }

        #region EVENT LOGIC EXECUTION

        protected override IEnumerator Execute(PlayerDamagesBoostEvent evt, GameEvent parent)
        {
            Fighter fighter = OmgMain.FightInfo.GetFighter(evt.ConcernedPlayer);

            if (null != fighter)
            {
                try
                {
                    // Each $type in com.pelnerix.omg.data gets ", Pelnerix.OMG.Data" inserted
                    // before its closing quote, so the type name carries its assembly when the
                    // filter is read.
                    string filterWithAssembly = System.Text.RegularExpressions.Regex.Replace(evt.Filter,
                        @"(""\$type"": ?""com\.pelnerix\.omg\.data\.)([\w]*)("")", @"$1$2, Pelnerix.OMG.Data$3");

                    CardsFilter filter = JsonConvert.DeserializeObject<CardsFilter>(filterWithAssembly, GameDataSerialization.JSON_SETTINGS);

                    fighter.AddDamageBoost(evt.Id, evt.Value, filter);
                }
                catch (System.Exception ex)
                {
                    // A failure is logged and swallowed, and the refresh below still runs.
                    UnityEngine.Debug.LogError("PlayerDamagesBoostExecutor: Could not add damage boost " + ex);
                }

                RefreshHandView(fighter);
            }
            else
            {
                UnityEngine.Debug.LogError("PlayerDamagesBoostExecutor: Could not find fighter #" + evt.ConcernedPlayer);
            }

            yield return base.Execute(evt, parent);
        }

        protected override IEnumerator Stop(PlayerDamagesBoostEvent evt, GameEvent parent)
        {
            Fighter fighter = OmgMain.FightInfo.GetFighter(evt.ConcernedPlayer);

            if (null != fighter)
            {
                // The boost is removed by id alone; Value and Filter are not read here.
                fighter.RemoveDamageBoost(evt.Id);

                RefreshHandView(fighter);
            }
            else
            {
                UnityEngine.Debug.LogError("PlayerDamagesBoostExecutor: Could not find fighter #" + evt.ConcernedPlayer);
            }

            yield return base.Stop(evt, parent);
        }

        private static void RefreshHandView(Fighter fighter)
        {
            // Refreshes damage boosts rather than action points, and only for the fighter's side.
            OmgMain.FrontGameUI.RefreshCardsDamageBoosts(OmgMain.FightInfo.GetSide(fighter.Index));
        }

        #endregion
    }
}
