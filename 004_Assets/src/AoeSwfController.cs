/*
 * Area effect whose visuals are an animated clip loaded from an asset bundle. SetDefinition points
 * the loader at the definition's prefab and bundle, sets the side-suffixed idle timeline, wires
 * optional audio and starts a coroutine that waits for the clip. The coroutine moves the init
 * state to Loaded and applies the stored colour, or moves it to Failed if the clip falls back to a
 * placeholder. Animation queries and commands add the side suffix before reaching the clip.
 */
using System.Collections;
using Assets.Code.Core.Graphics;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Audio;
using GAFInternal.Core;
using GAF.Custom;
using UnityEngine;

public class AoeSwfController : AoeController
{
    #region Properties

    [SerializeField]
    protected GAFBaseClip m_movieClip;
    [SerializeField]
    protected GAFAssetBundleResourceLoader m_movieClipLoader;
    [SerializeField]
    protected GAFAudioTimelineController m_audioController;

	public GAFBaseClip MovieClip 
	{
		get { return m_movieClip; }
	}
	#endregion

    protected override void SetDefinition(AoeDefinition definition)
    {
        // The base call runs first because it assigns m_definition, which the audio lookup below
        // reads.
        base.SetDefinition(definition);
        m_movieClipLoader.assetName = definition.PrefabName;
        m_movieClipLoader.assetBundleName = AssetBundleUtility.GetAoeBundleName(definition.AoeType);
        // For example "idle5" for the local side and "idle1" for the opponent.
        m_movieClipLoader.defaultTimelineName = "idle" + GetAnimationSuffix();
        var audioData = m_definition.AudioTimelineData;
        // Audio timeline playback is enabled only when the definition carries audio data;
        // otherwise the controller is disabled.
        if (null != audioData)
        {
            m_audioController.movieClip = m_movieClip;
            m_audioController.data = audioData;
            m_audioController.enabled = true;
        }
        else
        {
            m_audioController.enabled = false;
        }
        StartCoroutine(WaitForMovieClipInitialization());
    }

    protected IEnumerator WaitForMovieClipInitialization()
    {
        // Polls once per frame. The placeholder check runs only after a frame has passed, so a
        // clip that is already loaded on entry goes straight to Loaded.
        while (!m_movieClip.isInitialized || !m_movieClip.isLoaded)
        {
            yield return null;
            if (m_movieClip.usePlaceholder)
            {
                m_initState = InitilizationState.Failed;
                yield break;
            }
        }
        // Applies whatever colour was set while loading, since SetColorModifier skips clips that
        // are not initialised.
        m_movieClip.SetColor(m_colorModifier);
        m_initState = InitilizationState.Loaded;
    }

    protected override void SetColorModifier(Color value)
    {
        if (null != m_movieClip && m_movieClip.isInitialized)
        {
            m_movieClip.SetColor(value);
        }
    }

    #region BoardObject overloads

    public override void Highlight(bool value, FightObjectTooltipParameters parameters)
    {
        // Traps skip the base highlight. Highlighting flattens the parent cell to height 0, and
        // unhighlighting animates it back to its target height, both over the tooltip scale
        // duration.
        if (m_definition.AoeType == AoeType.Trap)
        {
            if (value)
            {
                Parent.AnimateHeight(0f, parameters.scaleDuration, 0f, parameters.scaleCurve,
                                        null, BoardCell.HeightAnimationType.MovementTooltip);
            }
            else
            {
                Parent.AnimateHeight(Parent.targetHeight, parameters.scaleDuration, 0f, parameters.scaleCurve,
                                        null, BoardCell.HeightAnimationType.MovementTooltip);
            }
        }
        else
        {
            base.Highlight(value, parameters);
            // Other types raise the clip's sprite layer to 1 while highlighted and set it back to
            // 0 afterwards, reloading the clip so the change takes effect.
            m_movieClip.settings.spriteLayerValue = value ? 1 : 0;
            m_movieClip.reload();
        }
    }

    public override Vector3 GetTopBoundsPos()
    {
        // Top centre of the first child mesh's bounds: a centre y of 2 with an extent of 0.5 gives
        // y 2.5.
        var bounds = GetComponentInChildren<MeshRenderer>().bounds;
        var result = bounds.center;
        result.y += bounds.extents.y;
        return result;
    }

    #endregion

    #region AnimatedObject interface implementation

    public override bool IsCurrentAnimationNamed(string name)
    {
        // Compares against the suffixed name, so "idle" matches the symbol "idle5" only on the
        // local side.
        var fullName = name + GetAnimationSuffix();
        return m_movieClip.GetSymbolName() == fullName;
    }

    public override bool CurrentAnimationReachedLabel(string label)
    {
        return m_movieClip.AnimationReachedLabel(label);
    }

    public override bool CurrentAnimationIsComplete()
    {
        return m_movieClip.AnimationIsComplete();
    }

    public override bool StartAnim(string animationName, bool loop)
    {
        // A missing clip is logged and reported as false instead of throwing.
        if (null == m_movieClip)
        {
            Debug.LogWarning("Tried to start animation '" + animationName + "' on GameObject named '" + name + "' but it's MovieClip is null.");
            return false;
        }
        var suffixedAnimationName = animationName + GetAnimationSuffix();
        return m_movieClip.StartAnim(suffixedAnimationName, loop);
    }
    
    public override bool StopAnim()
    {
        return m_movieClip.StopAnim();
    }

    #endregion
}
