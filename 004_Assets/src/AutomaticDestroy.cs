/*
 * Destroys its GameObject once an optional lifetime has passed and each enabled check finds
 * nothing still running. The checks cover live child particle systems, playing animators, playing
 * GAF clips and IAutomaticDestroyable scripts that report themselves alive. Start launches
 * CheckCoroutine. The coroutine waits out the lifetime, collects the child components for each
 * enabled check once, then calls IsDone every m_checkFrameInterval frames until it passes. The
 * object can also be destroyed as soon as it is disabled.
 */
using System.Collections;
using System.Linq;
using GAF.Core;
using GAFInternal.Core;
using UnityEngine;

public class AutomaticDestroy : MonoBehaviour
{
    [SerializeField]
    protected float m_lifetime = 0;

    [SerializeField]
    protected bool m_checkParticleSystems = false;

    [SerializeField]
    protected bool m_disableLoopingParticleSystems = false;

    [SerializeField]
    protected bool m_checkAnimators = false;

    [SerializeField]
    protected bool m_checkMovieClips = false;

    [SerializeField]
    protected bool m_checkScripts = false;

    [SerializeField]
    protected bool m_destroyOnDisable = false;

    /// <summary>
    /// The do-while below always yields at least once, so with an interval of 1 the checks still
    /// run only once per frame.
    /// </summary>
    [SerializeField, Range(1, 60)]
    protected int m_checkFrameInterval = 10;

    protected Animator[] m_animators;
    protected ParticleSystem[] m_particleSystems;
    protected GAFBaseClip[] m_movieClips;
    protected IAutomaticDestroyable[] m_scripts;

    /// <summary>
    /// The lifetime must be set before Start to matter, since the coroutine reads it straight away.
    /// The particle flag is read only after the lifetime wait, so it can still be changed during
    /// that wait.
    /// </summary>
    public float Lifetime { set { m_lifetime = value; } }
    public bool CheckParticleSystems { set { m_checkParticleSystems = value; } }

    protected void Start()
    {
        StartCoroutine(CheckCoroutine());
    }

    protected void OnDisable()
    {
        if (m_destroyOnDisable)
        {
            Destroy(gameObject);
        }
    }

    protected IEnumerator CheckCoroutine()
    {
        // A lifetime of zero or less skips the wait, and checking begins at once.
        if (m_lifetime > 0)
        {
            yield return new WaitForSeconds(m_lifetime);
        }

        // Components are gathered only once, after the wait. Children added later are never
        // checked. Arrays stay null for disabled checks, which IsDone never queries.
        if (m_checkParticleSystems)
        {
            m_particleSystems = GetComponentsInChildren<ParticleSystem>();
        }

        if (m_checkAnimators)
        {
            m_animators = GetComponentsInChildren<Animator>();
        }

        if (m_checkMovieClips)
        {
            m_movieClips = GetComponentsInChildren<GAFBaseClip>();
        }

        if (m_checkScripts)
        {
            m_scripts = GetComponentsInChildren<IAutomaticDestroyable>();
        }

        while (!IsDone())
        {
            // With the default interval of 10, IsDone runs once every 10 end-of-frame yields.
            var frameBuffer = m_checkFrameInterval;
            do
            {
                yield return new WaitForEndOfFrame();
                frameBuffer--;
            } while (frameBuffer > 0);
        }
        Destroy(gameObject);
    }

    protected bool IsDone()
    {
        if (m_checkParticleSystems && IsAnyParticleSystemAlive())
        {
            // A looping system keeps reporting alive. Clearing loop lets it stop emitting, so a
            // later check can pass.
            if (m_disableLoopingParticleSystems)
            {
                DisableParticleSystemLooping();
            }

            return false;
        }

        if (m_checkAnimators && IsAnyAnimatorPlaying())
        {
            return false;
        }

        if (m_checkMovieClips && IsAnyMovieClipPlaying())
        {
            return false;
        }

        if (m_checkScripts && IsAnyScriptAlive())
        {
            return false;
        }

        return true;
    }

    protected bool IsAnyParticleSystemAlive()
    {
        // IsAlive(true) also counts the system's child particle systems.
        for (var i = 0; i < m_particleSystems.Length; i++)
        {
            if (m_particleSystems[i].IsAlive(true))
            {
                return true;
            }
        }
        return false;
    }

    protected void DisableParticleSystemLooping()
    {
        for (var i = 0; i < m_particleSystems.Length; i++)
        {
            m_particleSystems[i].loop = false;
        }
    }

    protected bool IsAnyAnimatorPlaying()
    {
        for (var i = 0; i < m_animators.Length; i++)
        {
            var animator = m_animators[i];
            if (animator.IsInTransition(0))
            {
                return true;
            }
            var stateInfo = animator.GetCurrentAnimatorStateInfo(0);
            // A normalizedTime below 1 means the first pass of the state is not finished. A
            // looping state counts as playing at any time, so it keeps the object alive.
            if (stateInfo.normalizedTime < 1 || stateInfo.loop)
            {
                return true;
            }
        }
        return false;
    }

    protected bool IsAnyMovieClipPlaying()
    {
        return m_movieClips.Any(t => t.MovieClip().isPlaying());
    }

    protected bool IsAnyScriptAlive()
    {
        for (var i = 0; i < m_scripts.Length; i++)
        {
            var script = m_scripts[i];
            // Null entries are skipped, not treated as alive.
            if (script != null && script.IsAlive())
            {
                return true;
            }
        }
        return false;
    }
}
