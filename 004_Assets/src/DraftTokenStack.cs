/*
 * Displays a token count as a number plus a frozen animator pose. The pose's clip position comes
 * from a curve sampled at value / threshold. Initialize sets the value and poses the animator;
 * OnEnable poses it again and stops both particle systems. ChangeValue steps the paused clip one
 * frame at a time toward the target value's frame. While stepping, it interpolates the displayed
 * number and plays the positive or negative particles and sound, and at the end it sets the exact
 * value.
 */
using System.Collections;
using JetBrains.Annotations;
using Pelnerix.OMG.Audio;
using UnityEngine;
using UnityEngine.UI;

public class DraftTokenStack : MonoBehaviour
{
    #region Serializable Fields
	[SerializeField] protected Text m_valueText;
	[SerializeField] protected Animator m_animator;

	/// <summary>
	/// This is the value at which the curve is sampled at 1; a value of half the threshold samples
	/// it at 0.5.
	/// </summary>
	[SerializeField] protected int m_threshold;
	[SerializeField] protected AnimationCurve m_curve;

	[SerializeField] protected ParticleSystem m_positiveParticleSystem;
	[SerializeField] protected ParticleSystem m_negativeParticleSystem;

	[SerializeField] protected FMODAsset m_positiveSound;
	[SerializeField] protected FMODAsset m_negativeSound;

	/// <summary>
	/// Number of frames skipped between sounds; 1 plays a sound on every second frame.
	/// </summary>
	[SerializeField] protected int m_soundFrameSkip = 1;
    #endregion Serializable Fields

    #region Fields
	private int m_value;
	private int m_animationHash;
	/// <summary>
	/// Index of the clip's last frame. It is the divisor that maps frame numbers to normalized
	/// time.
	/// </summary>
	private int m_animationFrameCount;
    private float m_animationFrameRate;
    #endregion

    #region Properties
    public int value
    {
        get { return m_value; }
    }
    #endregion

    #region Methods
    public void Initialize(int initialValue)
    {
        PoseAnimator(initialValue);

        m_value = initialValue;
        m_valueText.text = initialValue.ToString();
    }

    /// <summary>
    /// Poses the stopped animator at the value's point on the curve and reads the clip's frame data.
    /// </summary>
    private void PoseAnimator(int poseValue)
    {
        m_animationHash = Animator.StringToHash("Animation");

        // Before the animator is initialized, the pose and the frame data are skipped, and the
        // earlier frame values stay in place (zero if never set).
        if (m_animator.isInitialized)
        {
            float animationPosition = m_curve.Evaluate((float)poseValue / (float)m_threshold);
            // Speed 0 freezes the animator, so only the normalized time given to Play sets the
            // pose.
            m_animator.speed = 0;
            m_animator.Play(m_animationHash, 0, animationPosition);

            AnimatorClipInfo[] animatorClipInfo = m_animator.GetCurrentAnimatorClipInfo(0);
            AnimationClip animationClip = animatorClipInfo[0].clip;
            m_animationFrameRate = animationClip.frameRate;
            // A one-second clip at 30 fps gives ceil(30) - 1 = 29 as the last frame index.
            m_animationFrameCount = Mathf.CeilToInt(animationClip.length * animationClip.frameRate) - 1;
        }
    }
    #endregion Methods

    #region Unity Callbacks
    /// <summary>
    /// Called when the enabled property is set.
    /// </summary>
    [UsedImplicitly]
    void OnEnable()
    {
        // Applies the pose for the stored value again when the object is enabled, so the frozen
        // frame matches the count.
        PoseAnimator(value);

        if (null != m_positiveParticleSystem)
        {
            // Each particle system's object is activated and then stopped, so it is idle but ready
            // for ChangeValue to play.
            m_positiveParticleSystem.gameObject.SetActive(true);
            m_positiveParticleSystem.Stop();
        }

        if (null != m_negativeParticleSystem)
        {
            m_negativeParticleSystem.gameObject.SetActive(true);
            m_negativeParticleSystem.Stop();
        }
    }
    #endregion Unity Callbacks

    public IEnumerator ChangeValue(int newValue)
    {
        int startValue = m_value;
        AnimatorStateInfo animatorStateInfo = m_animator.GetCurrentAnimatorStateInfo(0);
        // The start frame comes from the animator's current normalized time, not from m_value, so
        // stepping begins from the pose actually shown.
        int startFrame = Mathf.FloorToInt(m_animationFrameCount * animatorStateInfo.normalizedTime);
        // With threshold 10, frame count 29 and a linear curve, a new value of 5 gives floor(29 *
        // 0.5) = 14.
        int targetFrame = Mathf.FloorToInt(m_animationFrameCount * m_curve.Evaluate((float)newValue / (float)m_threshold));
        // When both values map to the same frame, nothing animates; only the final value and text
        // are set below.
        if (startFrame != targetFrame)
        {
            // Equal or rising values use the positive effects; falling values use the negative
            // ones.
            ParticleSystem activeParticleSystem = newValue >= startValue ? m_positiveParticleSystem : m_negativeParticleSystem;
            if (null != activeParticleSystem)
            {
                activeParticleSystem.Play();
            }
            FMODAsset activeSound = newValue >= startValue ? m_positiveSound : m_negativeSound;
            int currentFrame = startFrame;
            int direction = targetFrame > startFrame ? 1 : -1;
            // Each step waits one frame of clip time, so stepping runs at the clip's own frame
            // rate.
            WaitForSeconds wait = new WaitForSeconds(1f / m_animationFrameRate);
            AudioManager audioManager = OmgMain.AudioManager;
            float animationPosition;

            do
            {
                animationPosition = (float)currentFrame / (float)m_animationFrameCount;
                m_animator.Play(m_animationHash, 0, animationPosition);

                // Progress is the share of frames covered. Going from frame 0 to 14 and value 0 to
                // 5, frame 7 gives 0.5 and shows floor(5 * 0.5) = 2.
                float progression = (float)(currentFrame - startFrame) / (float)(targetFrame - startFrame);
                m_value = startValue + Mathf.FloorToInt((newValue - startValue) * progression);
                m_valueText.text = m_value.ToString();

                // With a skip of 1, sounds play at frame offsets 0, 2, 4. Going backward the
                // offset is negative, and C# keeps -2 % 2 at 0.
                if (null != audioManager && null != activeSound && (currentFrame - startFrame) % (m_soundFrameSkip+1) == 0)
                {
                    audioManager.PlayAsset(activeSound, transform, true);
                }
                yield return wait;

                currentFrame += direction;
            } while (currentFrame != targetFrame);

            // The loop stops when currentFrame reaches targetFrame without posing that frame, so
            // the final frame is applied here.
            animationPosition = (float)targetFrame / (float)m_animationFrameCount;
            m_animator.Play(m_animationHash, 0, animationPosition);

            if (null != activeParticleSystem)
            {
                activeParticleSystem.Stop();
            }
        }

        //in any case, make sure the the final value is set
        m_value = newValue;
        m_valueText.text = m_value.ToString();
        // Keeps the animator frozen on the final pose after the stepping.
        m_animator.speed = 0;
    }
}
