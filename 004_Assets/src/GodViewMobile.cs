/*
 * Shows a mobile god avatar whose side is set in the inspector rather than by an Initialize call.
 * Pointer enter and exit from the UI event system, and mouse clicks, are forwarded to the board as
 * GodView's mouse handlers do. Awake creates a highlight effect under a dummy transform, and
 * SetTargetHighlight tints and toggles that effect instead of tinting the avatar.
 */
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.EventSystems;

public class GodViewMobile : GodViewBase, IPointerEnterHandler, IPointerExitHandler
{
    [SerializeField]
    private FightSide m_fightSide;

    [SerializeField]
    private GameObject m_highlightPrefab;

    [SerializeField]
    private Transform m_highlightDummy;

    private GameObject m_highlightInstance;

    public override FightSide FightSide
    {
        get { return m_fightSide; }
    }

    public override bool IsMine
    {
        get { return m_fightSide == global::FightSide.Allied; }
    }

    [UsedImplicitly]
    private void Awake()
    {
        if (m_highlightPrefab != null)
        {
            // Placed at the dummy's origin at 1.5 times its scale.
            m_highlightInstance = Instantiate(m_highlightPrefab, m_highlightDummy) as GameObject;
            m_highlightInstance.transform.localPosition = Vector3.zero;
            m_highlightInstance.transform.localScale = Vector3.one * 1.5f;
            m_highlightInstance.GetComponent<GodTargetHighlightFX>().Deactivate();
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        OmgMain.Playground.Board.NotifyMouseEnter(this);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        OmgMain.Playground.Board.NotifyMouseExit(this);
    }

    [UsedImplicitly]
    protected void OnMouseUpAsButton()
    {
        DispatchOnClickEvent();
    }

    public void SetTargetHighlight(Color color, bool target)
    {
        // Without a highlight prefab there is no instance and the call does nothing.
        if (null != m_highlightInstance)
        {
            GodTargetHighlightFX highlight = m_highlightInstance.GetComponent<GodTargetHighlightFX>();
            // Tints the effect itself, unlike GodView, which tints the avatar.
            highlight.SetColor(color);
            if (target)
            {
                highlight.Activate();
            }
            else
            {
                highlight.Deactivate();
            }
        }
    }
}
