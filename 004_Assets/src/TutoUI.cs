/*
 * Holds the tutorial overlay's panels, pointers and tooltips, hides most of them on start and
 * hands them to tutorial code through read-only properties. It listens to card preview and drag
 * events from the game singleton and to the board's hovered-target changes. A previewed card gets
 * a tooltip parented to its visual, and hovering a summon while no card is dragged shows the
 * summon tooltip under the world UI canvas. Both tooltips stay inert until their Enable flags are
 * set, and OnDestroy removes the subscriptions made in Start.
 */
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;
using com.pelnerix.omg.bundle;
using static com.pelnerix.omg.bundle.AssetBundleUtility;

public class TutoUI : MonoBehaviourUI
{
	[SerializeField, Header("Mission Popup")] protected TutoMissionUI m_mission1UI;
	[SerializeField] protected TutoMissionUI m_mission2UI;
	[SerializeField] protected TutoMissionUI m_mission3UI;
	[SerializeField, Header("Card Capacity")] protected TutoExplainPanelUI m_explainPanelUI;
	[SerializeField, Header("UI")] protected Button m_blocker;
	[SerializeField, Header("Tooltip")] protected TutoCardTooltipUI m_cardTooltip;
	[SerializeField] protected TutoSummonTooltipUI m_summonTooltip;
    [SerializeField] protected GameObject m_bigHandVertical;
    [SerializeField] protected GameObject m_bigHandLateral;
    [SerializeField] protected TooltipUIBigInfo m_tooltipBigInfo;
    /// <summary>
    /// Set between drag begin and drag end or cancel; while it is set, hover changes leave the
    /// summon tooltip as it is.
    /// </summary>
    protected bool m_isCardDragging;
    protected bool m_isCardPreview;
	protected bool m_enableCardTooltip = false;
    protected bool m_enableSummonTooltip = false;

    [Header("Highlight")]
    [SerializeField] private PrefabPath m_dofusHighlightPrefab;

    [Header( "Sound" )]
    [SerializeField] private GameObject m_dofusShuffleSoundObject;

    public bool EnableSummonTooltip
    {
        get { return m_enableSummonTooltip; }
        set
        {
            // Disabling hides the summon tooltip at once; enabling only lets later hovers show it.
            if ( ! value )
            {
                m_summonTooltip.gameObject.SetActive( false );
            }
            m_enableSummonTooltip = value;
        }
    }

	public bool EnableCardTooltip
	{
		get { return m_enableCardTooltip; }
        set
        {
            // The preview is ended before the flag changes because OnCardPreviewEnd returns early
            // while the tooltip is disabled; turning it off mid-preview would otherwise leave the
            // tooltip open on the card.
            if ( m_isCardPreview && m_enableCardTooltip)
            {
                OnCardPreviewEnd( null ); 
            }
            m_enableCardTooltip = value;
        }
	}

	public TutoSummonTooltipUI SummonTooltip { get { return m_summonTooltip; } }
    public TutoCardTooltipUI CardTooltip { get { return m_cardTooltip; } }
    public TooltipUIBigInfo TooltipBigInfo { get { return m_tooltipBigInfo; } }
    public TutoMissionUI Mission1 { get { return m_mission1UI; } }
	public TutoMissionUI Mission2 { get { return m_mission2UI; } }
	public TutoMissionUI Mission3 { get { return m_mission3UI; } }
    public TutoExplainPanelUI ExplainPanel { get { return m_explainPanelUI; } }
	public GameObject BigHandVertical { get { return m_bigHandVertical; } }
	public GameObject BigHandLateral { get { return m_bigHandLateral; } }
    public Button Blocker { get { return m_blocker; } }

    public ParticleSystem DofusHighlight {
        // Each read calls LoadImmediate on the highlight prefab from the bundle named after
        // TutoUI.
        get { return m_dofusHighlightPrefab.LoadImmediate<ParticleSystem>(GetUIMenuPrefabBundleName(nameof(TutoUI))); }
    }

	private void Start()
	{
        m_dofusShuffleSoundObject.SetActive( false );

        m_mission1UI.gameObject.SetActive( false );
		m_mission2UI.gameObject.SetActive( false );
		m_mission3UI.gameObject.SetActive( false );
		
		m_bigHandVertical.gameObject.SetActive( false );
		m_bigHandLateral.gameObject.SetActive( false );

        m_explainPanelUI.gameObject.SetActive( false );
        m_tooltipBigInfo.gameObject.SetActive( false );
        m_cardTooltip.gameObject.SetActive( false );
        m_blocker.gameObject.SetActive( false );

		GameSingleton gs = GameSingleton.Instance;

		gs.OnCardPreviewBegin += OnCardPreviewBegin;
        gs.OnCardPreviewEnd += OnCardPreviewEnd;
		
		gs.OnCardDragBegin += OnCardDragBegin;
		gs.OnCardDragEnd += OnCardDragEnd;
        gs.OnCardDragCancelled += OnCardDragCancelled;

		OmgMain.Playground.Board.OnMousePhysicalTargetChanged += OnOverTarget;
	}

	private void OnDestroy()
	{
        if ( m_summonTooltip != null )
        {
            // Showing the summon tooltip reparents it under the world UI canvas, so it may no
            // longer be a child and would outlive this object.
            Destroy( m_summonTooltip.gameObject );
        }

		// These guards keep teardown from touching a singleton or playground that no longer
		// exists.
		if ( GameSingleton.HasInstance )
		{
			GameSingleton gs = GameSingleton.Instance;

			gs.OnCardPreviewBegin -= OnCardPreviewBegin;
			gs.OnCardPreviewEnd -= OnCardPreviewEnd;
			gs.OnCardDragBegin -= OnCardDragBegin;
			gs.OnCardDragEnd -= OnCardDragEnd;
            gs.OnCardDragCancelled -= OnCardDragCancelled;
		}

		if(OmgMain.Playground != null)
		{
			OmgMain.Playground.Board.OnMousePhysicalTargetChanged -= OnOverTarget;
		}
	}

	private void OnCardPreviewBegin( CardView card )
	{
		if(!m_enableCardTooltip)
			return;

		m_isCardPreview = true;
		// Parenting to the card visual keeps the tooltip moving with the previewed card;
		// OnCardPreviewEnd moves it back under this object.
		m_cardTooltip.transform.SetParent( card.Visual.transform, false );
		m_cardTooltip.Open( card );
	}
	private void OnCardPreviewEnd( CardView card )
	{
		if(!m_enableCardTooltip)
			return;

		m_isCardPreview = false;
		m_cardTooltip.gameObject.SetActive( false );
		m_cardTooltip.transform.SetParent( this.transform, false );
	}

    private void OnCardDragBegin( CardView card )
    {
        m_isCardDragging = true;
    }

    private void OnCardDragCancelled( CardView card )
    {
        m_isCardDragging = false;
    }
    
    private void OnCardDragEnd( CardView card, Vector3 pos, CardPlayingState playState )
    {
        m_isCardDragging = false;
    }

    private void OnOverTarget( Assets.Code.Game.Main.WithCardTargetLocation mousePhysicalTarget )
    {
        if ( m_isCardDragging ) return;

        // Any other target, including null, hides the summon tooltip.
        if ( mousePhysicalTarget != null && mousePhysicalTarget is SummonController )
        {
            displaySummonToolTip( (SummonController)mousePhysicalTarget );
        }
        else
        {
            releaseAllRolloverTooltip();
        }
    }

	public void displaySummonToolTip(SummonController controller)
	{
        if (!m_enableSummonTooltip)
            return;

        // Deactivating first also stops any staggered opening still running for the previous
        // summon before Open starts a new one.
        releaseAllRolloverTooltip();

        m_summonTooltip.transform.SetParent( GameSingleton.Instance.CanvasUIWorld.transform, false );
        m_summonTooltip.transform.position = controller.transform.position + new Vector3( 0, 0, -19 );

		m_summonTooltip.Open( controller );
	}

    public void releaseAllRolloverTooltip()
	{
        m_summonTooltip.gameObject.SetActive( false );
	}

    public void PlayShuffleDofusSound()
    {
        // The shuffle sound is played and stopped by toggling its object's active state.
        m_dofusShuffleSoundObject.SetActive( true );
    }

    public void StopShuffleDofusSound()
    {
        m_dofusShuffleSoundObject.SetActive( false );
    }

}
