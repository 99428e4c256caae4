/*
 * Loads an area-effect visual from an asset bundle chosen by the definition's effect type,
 * instantiates its prefab as a child, and then drives it through the prefab's Animator. Setting a
 * definition starts the load coroutine, which writes Failed or Loaded into m_initState, so callers
 * can poll that state. Until loading succeeds, the renderer arrays and m_animator stay null, and
 * the tint, highlight and bounds code treats null arrays as having no renderers. Animation queries
 * and commands go to shared Animator helper methods.
 */
using System.Collections;
using UnityEngine;
using com.pelnerix.omg.bundle;
using Pelnerix.OMG.Audio;

public class AoeAnimatorController : AoeController
{
	[SerializeField]
	protected AnimatorAudioTimelineController m_audioController = null;

	protected Animator m_animator = null;

	protected TintedSpriteRenderer[] m_spriteRenderers = null;
	protected Renderer[] m_particleRenderers = null;

	protected override void SetDefinition( AoeDefinition definition )
	{
		base.SetDefinition( definition );
		// Loading runs over several frames, so this returns before the prefab exists.
		StartCoroutine( Load() );
	}

	protected IEnumerator Load()
	{
		string bundleName = AssetBundleUtility.GetAoeBundleName( m_definition.AoeType );
		AssetBundleLoadOperation bundleLoadOp = AssetBundleManager.LoadAssetBundle( bundleName, true );
		while( !bundleLoadOp.isDone )
		{
			yield return null;
		}
		// Each failure, whether bundle, asset or missing Animator, stops the coroutine with Failed
		// and never reaches Loaded.
		if( bundleLoadOp.error != null )
		{
			m_initState = InitilizationState.Failed;
			yield break;
		}

		string assetName = m_definition.PrefabName + ".prefab";
		AssetBundleLoadAssetOperation assetLoadOp = AssetBundleManager.LoadAsset< GameObject >( bundleName, assetName );
		while( !assetLoadOp.isDone )
		{
			yield return null;
		}
		if( assetLoadOp.error != null )
		{
			m_initState = InitilizationState.Failed;
			yield break;
		}
		GameObject prefab = assetLoadOp.GetAsset< GameObject >();
		GameObject instance = (GameObject)GameObject.Instantiate( prefab );
		instance.transform.SetParent( transform, false );

		// The bundle is released once the instance exists; the instance itself stays parented
		// under this object.
		AssetBundleManager.UnloadAssetBundle( bundleName, false, true );

		m_animator = instance.GetComponent< Animator >();
		if( null == m_animator )
		{
			m_initState = InitilizationState.Failed;
			yield break;
		}

		m_spriteRenderers = instance.GetComponentsInChildren< TintedSpriteRenderer >( true );
		m_particleRenderers = instance.GetComponentsInChildren< ParticleSystemRenderer >( true );
		// A tint set before the renderers were found was dropped by SetColorModifier's null check,
		// so it is reapplied here; white is skipped.
		if( m_colorModifier != Color.white )
		{
			SetColorModifier( m_colorModifier );
		}

		AudioTimelineData audioTimelineData = m_definition.AudioTimelineData;
		// Audio cues follow this animator only when the definition has timeline data; otherwise
		// the audio controller is turned off.
		if( null != audioTimelineData )
		{
			m_audioController.animator = m_animator;
			m_audioController.data = audioTimelineData;
			m_audioController.enabled = true;
		}
		else
		{
			m_audioController.enabled = false;
		}

		m_initState = InitilizationState.Loaded;
	}

	protected override void SetColorModifier( Color value )
	{
		if( null == m_spriteRenderers )
		{
			return;
		}
		int count = m_spriteRenderers.Length;
		for( int i = 0 ; i < count ; i++ )
		{
			m_spriteRenderers[i].colorModifier = value;
		}
	}

	public override void Highlight( bool value, FightObjectTooltipParameters parameters )
	{
		base.Highlight( value, parameters );
		// Highlighted effects draw sprites and particles at sorting order 1, others at 0.
		int layer = value ? 1 : 0;
		int count = null == m_spriteRenderers ? 0 : m_spriteRenderers.Length;
		for( int i = 0 ; i < count ; i++ )
		{
			m_spriteRenderers[i].sortingOrder = layer;
		}
		count = null == m_particleRenderers ? 0 : m_particleRenderers.Length;
		for( int i = 0 ; i < count ; i++ )
		{
			m_particleRenderers[i].sortingOrder = layer;
		}
	}

	public override Vector3 GetTopBoundsPos()
	{
		// The search starts from the object's own position, so the result is never below it. For
		// example, at y 2, a sprite centred at 3 with extent 1.5 gives 4.5, while a sprite whose
		// top is 1 leaves the result at 2.
		Vector3 topPos = transform.position;
		int count = null == m_spriteRenderers ? 0 : m_spriteRenderers.Length;
		for( int i = 0 ; i < count ; i++ )
		{
			Bounds bounds = m_spriteRenderers[i].bounds;
			float y = bounds.center.y + bounds.extents.y;
			topPos.y = Mathf.Max( y, topPos.y );
		}
		return topPos;
	}

	public override bool IsCurrentAnimationNamed( string name )
	{
		return Assets.Code.Core.Graphics.AnimatorAnimatedObject.IsAnimationNamed( m_animator, name );
	}

	public override bool CurrentAnimationReachedLabel( string label )
	{
		// The label is not consulted; this runs the same completion check as
		// CurrentAnimationIsComplete.
		return Assets.Code.Core.Graphics.AnimatorAnimatedObject.AnimationIsComplete( m_animator );
	}

	public override bool CurrentAnimationIsComplete()
	{
		return Assets.Code.Core.Graphics.AnimatorAnimatedObject.AnimationIsComplete( m_animator );
	}

	public override bool StartAnim( string animationName, bool loop )
	{
		// This command checks for a missing Animator, logging a warning and returning false;
		// StopAnim passes m_animator to the helper unchecked.
		if( null == m_animator )
		{
			Debug.LogWarning( "Tried to start animation '" + animationName + "' on GameObject named '" + name + "' but it's Animator is null." );
			return false;
		}
		return Assets.Code.Core.Graphics.AnimatorAnimatedObject.StartAnim( m_animator, animationName, loop );
	}

	public override bool StopAnim()
	{
		return Assets.Code.Core.Graphics.AnimatorAnimatedObject.StopAnim( m_animator );
	}
}
