/*
 * Registers the admin console commands on a Shell, grouped by name prefix (player/, quest/,
 * server/, games/, draft/), and adds a few aliases built from them. RegisterCommands only declares
 * each command: a CommandDescr with the name, help text and zero or more ArgsDescr arguments,
 * paired with the same CommandHandler.DistantExecution handler for every entry. RegisterAliases
 * instead gives two commands local lambdas that run a fixed series of other commands through
 * Shell.Execute as text lines. Those alias lines must therefore stay in step with the names and
 * argument order registered in RegisterCommands.
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelnerix.GameConsole
{
    /// <summary>
    /// Holds no state; both methods only add entries to the Shell passed in. Calling one twice on
    /// the same shell therefore depends on how Shell.RegisterCommand treats a name it already has.
    /// </summary>
    public static class OmgAdminCommands
    {

        /// <summary>
        /// The ArgsDescr order is the order of the positional arguments a caller types, as the
        /// aliases show with "player/tutoBlock &lt;id&gt; true" for block and then on.
        /// </summary>
        public static void RegisterCommands(Shell shell)
        {
            
            // The quantity is a signed delta added to the current total, so a negative value
            // removes kamas; the godmode alias calls this with 10000000.
            shell.RegisterCommand(
                new CommandDescr(
                    "player/addKama",
                    "Add kamas (can be <0 to remove some kama)",
                    new ArgsDescr("quantity", "How much kamas we add to the current player's kamas.")
                ),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // Unlike addKama, the value replaces the player's kama total instead of being added to
            // it.
            shell.RegisterCommand(
                new CommandDescr(
                    "player/setKama",
                    "Set kamas of the current player",
                    new ArgsDescr("value", "New kamas value of the current player.")
                ),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // Same add/set pair as for kamas, applied to fragments; a negative quantity takes
            // fragments away.
            shell.RegisterCommand(
                new CommandDescr(
                    "player/addFragment",
                    "Add fragments (can be <0 to remove some fragment)",
                    new ArgsDescr("quantity", "How much fragments we add to the current player's fragments.")
                ),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // Sets the fragment count outright rather than adjusting it.
            shell.RegisterCommand(
                new CommandDescr(
                    "player/setFragment",
                    "Set fragment of the current player",
                    new ArgsDescr("value", "New fragments value of the current player.")
                ),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // Signed delta for wheel tokens, following the same rule as kamas and fragments.
            shell.RegisterCommand(
                new CommandDescr(
                    "player/addWheelToken",
                    "Add wheel tokens (can be <0 to remove some wheel tokens)",
                    new ArgsDescr("quantity", "How much wheel tokens we add to the current player's wheel token.")
                ),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // Replaces the wheel token total instead of adding to it.
            shell.RegisterCommand(
                new CommandDescr(
                    "player/setWheelToken",
                    "Set wheel token of the current player",
                    new ArgsDescr("value", "New wheel token value of the current player.")
                ),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // Takes no arguments and only reads the run count; setWheelRuns below is the command
            // that changes it.
            shell.RegisterCommand(
                new CommandDescr(
                    "player/getWheelRunsCount",
                    "Return the number of krosmic wheel runs"
                ),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // Overwrites the run count that getWheelRunsCount reports.
            shell.RegisterCommand(
                new CommandDescr(
                    "player/setWheelRuns",
                    "Set the number of runs of the krosmic wheel for the current player",
                    new ArgsDescr("value", "New number of runs.")
                ),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // The help text allows either one god or all of them; the godmode alias passes the
            // word all as the god argument.
            shell.RegisterCommand(
                new CommandDescr(
                    "player/unlockGod",
                    "Unlock one or all gods",
                    new ArgsDescr("god", "The god to unlock.")
                ),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // Takes a single step number. Jumping ahead skips the rewards of the earlier steps;
            // the tuto-done alias uses step 14.
            shell.RegisterCommand(
                new CommandDescr(
                    "player/tutoStep",
                    "Set the tutorial step (it does NOT give the rewards of the previous step)",
                    new ArgsDescr("step", "God who will received the xp")
                ),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // Takes two positional arguments, block id then on. tuto-done passes the int value of
            // a Tutorial.TutorialData.BlockIds member, followed by true.
            shell.RegisterCommand(
                new CommandDescr(
                    "player/tutoBlock",
                    "Switch on/off the tutorial block",
                    new ArgsDescr("block", "the blockId"),
                    new ArgsDescr("on", "true to validate the tutorial block")
                ),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // Takes a single argument, read as a SessionCloseReason per its help text.
            shell.RegisterCommand(
                new CommandDescr(
                    "player/disconnect",
                    "Disconnect the client, with a given reason",
                    new ArgsDescr("reason", "The reason of the disconnection, a SessionCloseReason")
                ),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // Takes no arguments; the godmode alias runs it as its second step.
            shell.RegisterCommand(
                new CommandDescr(
                    "player/giveAllCards",
                    "Give all cards"
                ),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // cardId is the unique id of one evolutive card, and xp is the new total rather than
            // an amount to add.
            shell.RegisterCommand(
                new CommandDescr(
                    "player/cardXP",
                    "Change xp of a card",
                    new ArgsDescr("cardId", "UID of the evolutive card"),
                    new ArgsDescr("xp", "new XP value")
                ),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // Level is documented as 0 to 30. Elo only matters at veteran level, but both
            // arguments are declared, so a caller still gives two positions.
            shell.RegisterCommand(
                new CommandDescr(
                    "player/seasonRank",
                    "Change your season level and ranking",
                    new ArgsDescr("level", "Level (between 0 and 30)"),
                    new ArgsDescr("elo", "elo score (only used at veteran level)")
                ),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // Three arguments in this order: season id (above 0), best level (0 to 30), then best
            // rank counted from 0.
            shell.RegisterCommand(
                new CommandDescr(
                    "player/seasonBestLevel",
                    "Change your bestLevel for a given season",
                    new ArgsDescr("seasonId", "Season Id ( above 0)"),
                    new ArgsDescr("level", "best level (between 0 and 30)"),
                    new ArgsDescr("rank", "best rank (from 0)")
                ),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // Gives one customisation by id; this help text and the next two are in French.
            shell.RegisterCommand(
                new CommandDescr(
                    "player/customisation",
                    "Donne une custo au joueur.",
                    new ArgsDescr("custoId", "Customisation Id")
                ),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // Gives every customisation at once and takes no arguments.
            shell.RegisterCommand(
                new CommandDescr(
                    "player/customisationAll",
                    "Donne toutes les customisations"
                ),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // stepIndex has an empty help text, so the console shows no hint for it.
            shell.RegisterCommand(
               new CommandDescr(
                   "player/draftReset",
                   "Reset l'état de draft d'un joueur",
                   new ArgsDescr("stepIndex", "")
               ),
               new CommandExecution(CommandHandler.DistantExecution)
               );

            // Sets the draft record directly from two counts, wins first and then losses.
            shell.RegisterCommand(
               new CommandDescr(
                   "player/draftCheat",
                   "Used to set the number of victories in the draft",
                   new ArgsDescr("wins", "Number of wins"),
                   new ArgsDescr("losses", "Number of losses"))
               , new CommandExecution(CommandHandler.DistantExecution));

            // Declares no arguments; only a name and a help text.
            shell.RegisterCommand(
               new CommandDescr(
                   "player/resetCompensations",
                   "Used to reset the compensation counter")
               , new CommandExecution(CommandHandler.DistantExecution));



            // Lists the player's current quests; the help texts of replaceQuest, remove and
            // restart point here for valid quest ids.
            shell.RegisterCommand(
               new CommandDescr(
                   "quest/listCurrent",
                   "List current quests of the player"
                   ),
               new CommandExecution(CommandHandler.DistantExecution)
               );


            // Two arguments: the quest id, then the progression value that replaces the current
            // one.
            shell.RegisterCommand(
               new CommandDescr(
                   "quest/setValue",
                   "Change the progression value for a quest",
                   new ArgsDescr("questId", "Id of the quest to modify"),
                   new ArgsDescr("value", "New progression value for the quest")
                   ),
               new CommandExecution(CommandHandler.DistantExecution)
               );

            // The help text is empty. duration is a number followed by a unit such as day, hour or
            // week, written together in one argument.
            shell.RegisterCommand(
               new CommandDescr(
                   "quest/rewindStartDate",
                   "",
                   new ArgsDescr("questId", "Id of the quest to modify"),
                   new ArgsDescr("duration", "How much we rewind the start date. Should be: Xday; Yhour; Xweek; ... ")
                   ),
               new CommandExecution(CommandHandler.DistantExecution)
               );

            // Same argument shape as rewindStartDate, but moves the success date back instead.
            shell.RegisterCommand(
               new CommandDescr(
                   "quest/rewindSuccessDate",
                   "",
                   new ArgsDescr("questId", "Id of the quest to modify"),
                   new ArgsDescr("duration", "How much we rewind the success date. Should be: Xday; Yhour; Xweek; ... ")
                   ),
               new CommandExecution(CommandHandler.DistantExecution)
               );


            // questId must be one of the player's current quests from listCurrent. newQuestId is
            // picked from the full list that its help text calls listAll.
            shell.RegisterCommand(
               new CommandDescr(
                   "quest/replaceQuest",
                   "",
                   new ArgsDescr("questId", "Id of the quest to remove. (Use 'listCurrent' to know the valid ids)"),
                   new ArgsDescr("newQuestId", "Id of the new quest to modify. (Use 'listAll' to know the valid ids)")
                   ),
               new CommandExecution(CommandHandler.DistantExecution)
               );

            // remove deletes the quest as if the player never had it, whereas restart keeps the
            // quest and resets its progress.
            shell.RegisterCommand(
               new CommandDescr(
                   "quest/remove",
                   "Remove the quest. The command 'restart' reset the quest, and let it running, whereas the 'remove' command remove the quest (== you never had this quest)",
                   new ArgsDescr("questId", "Id of the quest to remove. (Use 'listCurrent' to know the valid ids)")
                   ),
               new CommandExecution(CommandHandler.DistantExecution)
               );

            // Starts the quest or, if it is already running, puts its value back to the initial
            // one and marks it running again.
            shell.RegisterCommand(
               new CommandDescr(
                   "quest/restart",
                   "Start a quest (or restart if already running = set the value to initial value, mark as running)",
                   new ArgsDescr("questId", "Id of the quest to start. (Use 'listCurrent' to know the valid ids)")
                   ),
               new CommandExecution(CommandHandler.DistantExecution)
               );


            // Declares no arguments and an empty description, so the console shows no help for it.
            shell.RegisterCommand(
               new CommandDescr(
                   "quest/removeAll",
                   ""
                   ),
               new CommandExecution(CommandHandler.DistantExecution)
               );

            // Only reports whether connections are limited to admins; lock and unlock below change
            // that state.
            shell.RegisterCommand(
                new CommandDescr("server/lockInfo",
                "Indicates wether the server is opened to admin only"),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // lock, close and unlock each take a secretAnswer argument. Its help text asks a small
            // multiplication, a different one for each command, as a guard against running the
            // wrong command by mistake.
            shell.RegisterCommand(
                new CommandDescr("server/lock",
                "Lock connections to admins only",
                new ArgsDescr("secretAnswer", "Just to prevent any mistake... 5x9 ?")),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // Two positional arguments: the countdown in minutes, then the confirmation answer.
            shell.RegisterCommand(
                new CommandDescr("server/close",
                "Launch a countodwn to stop the server",
                new ArgsDescr("delayInMinutes", "Number of minutes before closing"),
                new ArgsDescr("secretAnswer", "Just to prevent any mistake... 4x7 ?")),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // Reopens connections to non-admins and takes the same kind of confirmation answer as
            // lock.
            shell.RegisterCommand(
                new CommandDescr("server/unlock",
                "Unlock connections (admins and non admins can connect)",
                new ArgsDescr("secretAnswer", "Just to prevent any mistake... 6x8 ?")),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // Takes no arguments.
            shell.RegisterCommand(
                new CommandDescr("server/stats",
                "Display some statistics about the server"),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // Watches a named target; second tells whether that target is the second player of the
            // match.
            shell.RegisterCommand(
                new CommandDescr("games/watch",
                "Run spectator mode",
                new ArgsDescr("name", "name of the target to watch"),
                new ArgsDescr("second", "is the second player of the match")),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // Takes a single argument, true to allow spectators.
            shell.RegisterCommand(
                new CommandDescr("games/allowSpectator",
                "allow spectator mode",
                new ArgsDescr("allow", "true to allow spectator mode")),
                new CommandExecution(CommandHandler.DistantExecution)
                );

            // Each god may be given either by name or by ordinal number.
            shell.RegisterCommand(
              new CommandDescr("games/runAiFight",
              "launch a game between 2 AI",
              new ArgsDescr("firstGod", "name or ordinal of the first god"),
              new ArgsDescr("secondGod", "name or ordinal of the second god")),
              new CommandExecution(CommandHandler.DistantExecution)
              );

            // Same god arguments as runAiFight, plus a count of fights whose help text is empty.
            shell.RegisterCommand(
              new CommandDescr("games/runMultipleAiFights",
              "launch several games between 2 AI",
              new ArgsDescr("firstGod", "name or ordinal of the first god"),
              new ArgsDescr("secondGod", "name or ordinal of the second god"),
              new ArgsDescr("count", "")),
              new CommandExecution(CommandHandler.DistantExecution)
              );

            // Resets the per-AI win counters that aiFightsStats summarises.
            shell.RegisterCommand(
             new CommandDescr("games/clearAiFightsStats",
             "reset to 0 the number of fights won by each AI in AI vs AI fights"),
             new CommandExecution(CommandHandler.DistantExecution)
             );

            // Summarises the AI-versus-AI results gathered since the last clear.
            shell.RegisterCommand(
             new CommandDescr("games/aiFightsStats",
             "display a resume of all AI vs AI fights"),
             new CommandExecution(CommandHandler.DistantExecution)
             );
            /// DRAFT commands

            shell.RegisterCommand(
                new CommandDescr(
                    "draft/info",
                    "Displays informations about draft opening times"
                    ),
                 new CommandExecution(CommandHandler.DistantExecution));

            // Adds one weekly interval. Days run 1 = Monday, with Sunday as 0 or 7, and times are
            // HH:MM in UTC. For example, 1 09:00 5 18:00 spans Monday 09:00 to Friday 18:00 UTC.
            // Going by the reset and apply help texts, such edits sit in an unsaved list until
            // draft/applyOpenings makes them current.
            shell.RegisterCommand(
                new CommandDescr(
                    "draft/addOpening",
                    "Add an opening interval to the draft",
                    new ArgsDescr("fromDay", "Number of the day: 1 = Monday, 0 or 7 = Sunday"),
                    new ArgsDescr("fromTime", "Time of start. Format: HH:MM. In UTC !!!!!"),
                    new ArgsDescr("toDay", "Number of the day: 1 = Monday, 0 or 7 = Sunday"),
                    new ArgsDescr("toTime", "Time of start. Format: HH:MM. In UTC !!!!!")
                    ),
                 new CommandExecution(CommandHandler.DistantExecution));

            // index is the position shown by draft/info, so run that command first to find the
            // right entry.
            shell.RegisterCommand(
                new CommandDescr(
                    "draft/removeOpening",
                    "Removes an opening time, from his index, as display in draft/info",
                    new ArgsDescr("index", "")
                    ),
                 new CommandExecution(CommandHandler.DistantExecution));

            // This and the next two reset commands only touch the unsaved list: to empty, to the
            // configured default, or back to the current list.
            shell.RegisterCommand(
                new CommandDescr(
                    "draft/resetOpeningsToEmpty",
                    "Reset unsaved opening times to an empty list"
                    ),
                 new CommandExecution(CommandHandler.DistantExecution));

            shell.RegisterCommand(
                new CommandDescr(
                    "draft/resetOpeningsToDefault",
                    "Reset unsaved opening times to default (default being taken from server configuration files)"
                    ),
                 new CommandExecution(CommandHandler.DistantExecution));

            shell.RegisterCommand(
                new CommandDescr(
                    "draft/resetOpeningsToCurrent",
                    "Reset unsaved opening times to the current list"
                    ),
                 new CommandExecution(CommandHandler.DistantExecution));

            // None of the changes made by addOpening, removeOpening or the reset commands take
            // effect until this command runs.
            shell.RegisterCommand(
                new CommandDescr(
                    "draft/applyOpenings",
                    "Apply changes top openings : unsaved values will become current ones"
                    ),
                 new CommandExecution(CommandHandler.DistantExecution));
        }

        /// <summary>
        /// Registers commands whose handlers run other commands locally instead of using
        /// CommandHandler.DistantExecution. Each lambda ignores its cmd argument and passes fixed
        /// text lines to Shell.Execute in order. The text is only handed over when the alias runs,
        /// not when it is registered.
        /// </summary>
        public static void RegisterAliases(Shell shell)
        {

            shell.RegisterCommand(
                new CommandDescr("godmode",
                "Unlock all gods, all cards, all cardbacks, give 1M kamas"),
                new CommandExecution(
                    (cmd) =>
                    {
                        // Each call is a separate command line run one after another: the kama
                        // grant first, then the card, god and cardback unlocks.
                        Shell.Execute(shell, "player/addKama 10000000");
                        Shell.Execute(shell, "player/giveAllCards");
                        Shell.Execute(shell, "player/unlockGod all");
                        Shell.Execute(shell, "player/addCardback all");
                    }
                )
            );

            shell.RegisterCommand(
                new CommandDescr(
                    "player/tuto-done",
                    "Terminate tutorial"
                ),
                new CommandExecution(
                    (cmd) =>
                    {
                        // Moves the tutorial straight to step 14; per tutoStep's help text,
                        // rewards of the skipped steps are not given.
                        Shell.Execute(shell, "player/tutoStep 14");
                        // Each block is switched on by casting its BlockIds member to int, which
                        // builds a line like "player/tutoBlock <number> true". Covering another
                        // block means adding another such line.
                        Shell.Execute(shell, "player/tutoBlock " + ((int)Tutorial.TutorialData.BlockIds.FIRST_LOGIN) + " true");
                        Shell.Execute(shell, "player/tutoBlock " + ((int)Tutorial.TutorialData.BlockIds.CRAFT_UNLOCKED) + " true");
                        Shell.Execute(shell, "player/tutoBlock " + ((int)Tutorial.TutorialData.BlockIds.DISENCHANT_UNLOCKED) + " true");
                        Shell.Execute(shell, "player/tutoBlock " + ((int)Tutorial.TutorialData.BlockIds.PRACTICE_MODE_UNLOCKED) + " true");
                        Shell.Execute(shell, "player/tutoBlock " + ((int)Tutorial.TutorialData.BlockIds.BONUS_ELODIFF) + " true");
                        Shell.Execute(shell, "player/tutoBlock " + ((int)Tutorial.TutorialData.BlockIds.BONUS_XP) + " true");
                        Shell.Execute(shell, "player/tutoBlock " + ((int)Tutorial.TutorialData.BlockIds.BONUS_FRAG) + " true");
                        Shell.Execute(shell, "player/tutoBlock " + ((int)Tutorial.TutorialData.BlockIds.BONUS_KAMA) + " true");
                        Shell.Execute(shell, "player/tutoBlock " + ((int)Tutorial.TutorialData.BlockIds.BONUS_LEAGUE_POINT) + " true");
                        Shell.Execute(shell, "player/tutoBlock " + ((int)Tutorial.TutorialData.BlockIds.BONUS_LOOT) + " true");
                        Shell.Execute(shell, "player/tutoBlock " + ((int)Tutorial.TutorialData.BlockIds.YUBI_UNLOCKED) + " true");
                        // BlockIds members not listed here keep whatever state they already had.
                        Shell.Execute(shell, "player/tutoBlock " + ((int)Tutorial.TutorialData.BlockIds.SLOT_MACHINE_UNLOCKED) + " true");
                    }
                )
            );
        }

    }
}
