/*
 * Raises one hand card at a time for preview and lowers it again. StartCardPreview first ends any
 * current preview, then tweens the new card's visual up by m_previewDistance from its original
 * position and records the card. StopCardPreview tweens the recorded card back to its original
 * position, raises the stop event and clears the record.
 */
using UnityEngine;
using UnityEngine.Events;

/// <summary>
///  Simulates actions on a hand view
/// </summary>
public class HandViewSimulationController : MonoBehaviour
{
    [HideInInspector, SerializeField]
    protected UnityEvent OnPreviewStart;

    [HideInInspector, SerializeField]
    protected UnityEvent OnPreviewStop;

    protected CardView m_previewedCard;

    [SerializeField]
    protected float m_previewDistance = 200;
    [SerializeField]
    protected float m_previewDurationIn = 0.1f;
    [SerializeField]
    protected float m_previewDurationOut = 0.2f;
    [SerializeField]
    protected AnimationCurve m_previewCurve = AnimationCurve.EaseInOut(0, 0, 1, 1);

    public void StartCardPreview(CardView card)
    {
        // No card preview for double spectators
        if (OmgMain.FightInfo != null && OmgMain.FightInfo.IsDoubleSpectator)
        {
            return;
        }

        // Ending the previous preview first keeps at most one card raised.
        StopCardPreview();
        GameObject cardVisual = card.Visual;
        Vector3 pos = card.OriginalVisualPosition;
        pos.y += m_previewDistance;
        LeanTween.cancel(cardVisual);
        LeanTween.moveLocal(cardVisual, pos, m_previewDurationIn).setEase(m_previewCurve);
        m_previewedCard = card;
        OnPreviewStart.Invoke();
    }

    public void StopCardPreview()
    {
        if (null != m_previewedCard)
        {
            GameObject previewedCardVisual = m_previewedCard.Visual;
            if (null != previewedCardVisual)
            {
                LeanTween.cancel(previewedCardVisual);
                LeanTween.moveLocal(previewedCardVisual, m_previewedCard.OriginalVisualPosition, m_previewDurationOut).setEase(m_previewCurve);
            }

            // Raised even when the card's visual is null, as long as a card was recorded.
            OnPreviewStop.Invoke();
        }

        // Cleared in every case, so a second stop call raises no event.
        m_previewedCard = null;
    }
}
