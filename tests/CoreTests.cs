/*
 * Tests of the client's state machines and of PlayerPreferences, without servers. Each
 * state-machine test creates its own GameObject and destroys it in a finally block. Frames run
 * through EngineLoop so that the Enter and Terminate coroutines can proceed, and ProbeSubState
 * records which of them ran and in what order. The preferences test saves to a temporary file and
 * restores the previous file path afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Assets.Code.Core.FSM;
using Assets.Code.Game.Main;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The client's core: the state machines and the saved preferences. The engine loop is shared,
    /// so these tests run one at a time in the "UnityEngineLoop" collection.
    /// </summary>
    [Collection("UnityEngineLoop")]
    public class CoreTests
    {
        /// <summary>
        /// Records each Enter and Terminate in Log, so tests can check whether they ran and in
        /// which order.
        /// </summary>
        public class ProbeSubState : SubStateBehaviour<ProbeSubState>
        {
            public readonly List<string> Log = new List<string>();

            public override IEnumerator Enter()
            {
                Log.Add("enter");
                yield break;
            }

            protected override IEnumerator Terminate(bool transition, ProbeSubState nextState)
            {
                // Records the type of the next state, or "none" when there is none.
                Log.Add("terminate:" + (nextState == null ? "none" : nextState.GetType().Name));
                yield break;
            }
        }

        /// <summary>
        /// A separate type so that Goto creates a different component, and the log can name it.
        /// </summary>
        public class OtherSubState : ProbeSubState
        {
        }

        public class ProbeSubStateMachine : SubStateMachine<ProbeSubState>
        {
        }

        [Fact]
        public void MainStateMachine_starts_on_IntroState_and_Goto_makes_the_new_state_current_at_once()
        {
            PlayerPreferences.DisplayVideoOnStart = false; // no intro video, no save of the preferences
            var go = new GameObject("MainStateMachine");
            try
            {
                var machine = go.AddComponent<MainStateMachine>();
                // One frame starts the machine, which then sits in IntroState.
                EngineLoop.Frame();
                Assert.IsType<IntroState>(machine.CurrentState);

                MainStateBehaviour changed = null;
                machine.OnStateChanged += state => changed = state;
                // Goto must switch CurrentState and raise OnStateChanged before it returns.
                MainMenuState menu = machine.Goto<MainMenuState>();

                Assert.Same(menu, machine.CurrentState);
                Assert.Same(menu, changed);
            }
            finally
            {
                UnityEngine.Object.DestroyImmediate(go);
            }
        }

        [Fact]
        public void SubStateMachine_terminates_the_old_state_with_the_next_one_then_enters_it()
        {
            var go = new GameObject("SubStateMachine");
            try
            {
                var machine = go.AddComponent<ProbeSubStateMachine>();
                // Two frames let the first state's Enter run.
                ProbeSubState first = machine.Goto<ProbeSubState>();
                EngineLoop.Run(2);
                // The switch to the second state is immediate, but the first state's Terminate
                // runs only on later frames, so its log still holds only "enter".
                OtherSubState second = machine.Goto<OtherSubState>();
                Assert.Same(second, machine.CurrentState);
                Assert.Equal(new[] { "enter" }, first.Log);

                EngineLoop.Run(2);
                // The old state terminates knowing its successor, and then the new state enters.
                Assert.Equal(new[] { "enter", "terminate:OtherSubState" }, first.Log);
                Assert.Equal(new[] { "enter" }, second.Log);
                Assert.Same(machine, second.SubStateMachine);

                // The machine's Terminate, run through SafeExecute, is drained by hand without
                // frames; it terminates the current state with no successor and clears
                // CurrentState.
                IEnumerator stop = machine.Terminate().SafeExecute();
                while (stop.MoveNext())
                {
                }
                Assert.Equal(new[] { "enter", "terminate:none" }, second.Log);
                Assert.Null(machine.CurrentState);
            }
            finally
            {
                UnityEngine.Object.DestroyImmediate(go);
            }
        }

        /// <summary>
        /// Two Gotos with no frame between them: the first state is neither entered nor terminated,
        /// and only the second enters.
        /// </summary>
        [Fact]
        public void A_state_replaced_before_its_turn_is_never_entered()
        {
            var go = new GameObject("SubStateMachine");
            try
            {
                var machine = go.AddComponent<ProbeSubStateMachine>();
                ProbeSubState skipped = machine.Goto<ProbeSubState>();
                OtherSubState kept = machine.Goto<OtherSubState>();
                EngineLoop.Run(3);

                Assert.Empty(skipped.Log);
                Assert.Equal(new[] { "enter" }, kept.Log);
            }
            finally
            {
                UnityEngine.Object.DestroyImmediate(go);
            }
        }

        /// <summary>
        /// A state with no machine can still be exited, and its Terminate then gets a null next
        /// state.
        /// </summary>
        [Fact]
        public void Exit_terminates_a_state_driven_by_hand_with_no_next_state()
        {
            var go = new GameObject("Probe");
            try
            {
                var state = go.AddComponent<ProbeSubState>();
                IEnumerator exit = state.Exit();
                while (exit.MoveNext())
                {
                }
                Assert.Equal(new[] { "terminate:none" }, state.Log);
            }
            finally
            {
                UnityEngine.Object.DestroyImmediate(go);
            }
        }

        [Fact]
        public void PlayerPreferences_survive_a_save_and_a_new_load_and_keep_the_password_only_on_request()
        {
            // A unique temporary file keeps the test away from other preference files.
            string file = Path.Combine(Path.GetTempPath(), "core-prefs-" + System.Guid.NewGuid().ToString("N") + ".txt");
            string previous = PlayerPrefs.FilePath;
            try
            {
                PlayerPrefs.FilePath = file;
                PlayerPreferences.Load();
                PlayerPreferences.LastLogin = "player";
                PlayerPreferences.LastPassword = "secret";
                // With this set to false, the password must not come back after reloading.
                PlayerPreferences.RememberPassword = false;
                PlayerPreferences.MasterVolume = 0.25f;
                PlayerPreferences.SpectatorAllowed = PlayerPreferences.SpectatorMode.SPECTATOR_DISABLED;
                PlayerPreferences.Save();

                // Changed in memory only; the reload must bring back the saved value.
                PlayerPreferences.LastLogin = "changed but not saved";
                PlayerPrefs.FilePath = file;
                // Pointing at the file again and reloading makes every value come from the file.
                PlayerPreferences.Load();

                Assert.Equal("player", PlayerPreferences.LastLogin);
                Assert.Equal(string.Empty, PlayerPreferences.LastPassword);
                Assert.Equal(0.25f, PlayerPreferences.MasterVolume);
                Assert.Equal(PlayerPreferences.SpectatorMode.SPECTATOR_DISABLED, PlayerPreferences.SpectatorAllowed);
            }
            finally
            {
                // The previous path is restored before the file is deleted, so later tests are not
                // left pointing at a missing file.
                PlayerPrefs.FilePath = previous;
                File.Delete(file);
            }
        }
    }
}
