/*
 * Drives an effect through up to three particle stages, an optional spawn burst, a looping idle
 * and an optional die burst, before handing off to the base class's Stop. Spawn activates the
 * spawn system, and SpawnCheck waits out its duration before moving on to Idle; with no spawn
 * system it goes straight to Idle. Stop chooses a path from the flags: a die system replaces the
 * idle one and StopCheck waits until it has no live particles, or else the idle system stops
 * emitting and IdleCheck waits the same way. A Stop that arrives mid-spawn is held and replayed by
 * SpawnCheck once the spawn duration has passed.
 */
using UnityEngine;
using System.Collections;

namespace Assets.Code.Core.Graphics
{
    public class FightObjectFxParticleSystem : FightObjectFx
    {
        [SerializeField]
        protected ParticleSystem m_spawnParticleSystem;

        [SerializeField]
        protected ParticleSystem m_idleParticleSystem;

        [SerializeField]
        protected ParticleSystem m_dieParticleSystem;

        /// <summary>
        /// When true, Stop skips every stage and calls base.Stop at once.
        /// </summary>
        [SerializeField]
        protected bool m_instantKill = false;

        /// <summary>
        /// Set once a spawn system has been started; Stop uses it to defer while m_spawned is still
        /// false.
        /// </summary>
        protected bool m_spawning = false;
        /// <summary>
        /// Set by Idle, and by SpawnCheck before a replayed Stop; it tells Stop that a die or idle
        /// fade can play.
        /// </summary>
        protected bool m_spawned = false;
        /// <summary>
        /// Guards Stop so it runs only once; SpawnCheck clears it to let a deferred Stop go
        /// through.
        /// </summary>
        protected bool m_stopped = false;

        public override void Spawn()
        {
            if (null != m_spawnParticleSystem)
            {
                m_spawning = true;
                m_spawnParticleSystem.gameObject.SetActive(true);
                // SpawnCheck reads m_spawnParticleSystem.duration, so it is started only on this
                // branch, where that system exists.
                StartCoroutine(SpawnCheck());
            }
            else
            {
                Idle();
            }
        }

        protected void Idle()
        {
            m_spawned = true;
            if (null != m_idleParticleSystem)
            {
                m_idleParticleSystem.gameObject.SetActive(true);
            }
        }

        public override void Stop()
        {
            if (!m_stopped)
            {
                // Set before any branch, so later calls return at once, whichever path finishes
                // the effect.
                m_stopped = true;

                if (!m_instantKill)
                {
                    if (m_spawned)
                    {
                        if (null != m_dieParticleSystem)
                        {
                            if (null != m_idleParticleSystem)
                            {
                                // The idle system is hidden before the die system is shown, so the
                                // two never play together.
                                m_idleParticleSystem.gameObject.SetActive(false);
                            }
                            m_dieParticleSystem.gameObject.SetActive(true);
                            StartCoroutine(StopCheck());
                            return;
                        }
                        else if (null != m_idleParticleSystem)
                        {
                            // Stop(true) ends emission on the idle system and its children but
                            // lets live particles finish; IdleCheck waits for them to die out.
                            m_idleParticleSystem.Stop(true);
                            StartCoroutine(IdleCheck());
                            return;
                        }
                    }
                    else if (m_spawning)
                    {
                        // Wait for action to be played.
                        return;
                    }
                }

                // Reached on instant kill, when nothing was spawned and no spawn is pending, or
                // when spawned with neither an idle nor a die system.
                base.Stop();
            }
        }

        //==============================================================================================
        // SPAWN
        //==============================================================================================
        protected IEnumerator SpawnCheck()
        {
            // duration is the spawn system's configured length, not how long its last particles
            // stay alive.
            yield return new WaitForSeconds(m_spawnParticleSystem.duration);

            if (m_stopped)
            {
                // Marks the spawn as done and clears m_stopped so the Stop below is not swallowed
                // by its own guard and takes the spawned path.
                m_spawned = true;
                m_stopped = false;
                Stop();
            }
            else
            {
                Idle();
            }
        }

        //==============================================================================================
        // IDLE
        //==============================================================================================
        protected IEnumerator IdleCheck()
        {
            do
            {
                // Yields at least one frame before checking, so base.Stop never runs in the same
                // frame as the Stop that started this wait.
                yield return null;
            }
            while (m_idleParticleSystem.IsAlive(true));

            base.Stop();
        }

        //==============================================================================================
        // STOP
        //==============================================================================================
        protected IEnumerator StopCheck()
        {
            do
            {
                yield return null;
            }
            while (m_dieParticleSystem.IsAlive(true));

            base.Stop();
        }
    }
}
