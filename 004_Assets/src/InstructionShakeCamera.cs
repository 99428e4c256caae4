/*
 * Shakes the main camera by randomly shrinking its orthographic size each frame for a set
 * duration, then restores the size. Execute launches the shake on GameSingleton's coroutine runner
 * and returns at once, so the sequence never waits for it. A static flag shared by all instances
 * ignores any shake requested while one is running.
 */
using System.Collections;
using UnityEngine;

[EditionName("Shake Camera")]
public class InstructionShakeCamera : BaseInstruction
{
    #region Protected Fields

    protected float m_duration;
    protected bool m_fade;
    /// <summary>
    /// Sets the deepest zoom: each frame's size is a random factor between 1/amplitude and 1 of the
    /// original; amplitude 2 gives between half and full size.
    /// </summary>
    protected float m_zoomAmplitude = 1;

    /// <summary>
    /// Static, so it blocks overlapping shakes across every instance of this instruction.
    /// </summary>
    private static bool m_shaking;

    #endregion Protected Fields

    #region Public Properties

    public float Duration
    {
        get { return m_duration; }
        set { m_duration = value; }
    }

    public float ZoomAmplitude
    {
        get { return m_zoomAmplitude; }
        set { m_zoomAmplitude = value; }
    }

    public bool Fade
    {
        get { return m_fade; }
        set { m_fade = value; }
    }

    #endregion Public Properties

    #region Public Methods

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        GameSingleton.Instance.StartCoroutine(ShakeCamera(Camera.main));
        yield break;
    }

    public IEnumerator ShakeCamera(Camera camera)
    {
        if (m_shaking)
        {
            yield break;
        }
        m_shaking = true;
        float originalSize = camera.orthographicSize;
        float timer = 0;
        while (timer < m_duration)
        {
            if (m_fade)
            {
                // Fading lerps the amplitude toward 1 as time passes; with amplitude 2, halfway
                // through gives 1.5, so the factor falls between about 0.67 and 1, narrowing to 1
                // at the end.
                camera.orthographicSize = Random.Range(1/Mathf.Lerp(m_zoomAmplitude, 1, timer / Duration), 1) * originalSize;
            }
            else
            {
                camera.orthographicSize = Random.Range(1/m_zoomAmplitude, 1) * originalSize;
            }

            timer += Time.deltaTime;

            yield return null;
        }

        // The size captured before the loop is put back, and the flag cleared, so a later shake
        // can start; a duration of zero or less skips the loop and ends here.
        camera.orthographicSize = originalSize;
        m_shaking = false;
    }

    #endregion Public Methods
}
