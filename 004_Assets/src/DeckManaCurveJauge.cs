/*
 * Draws one mana curve column as sliders whose heights share the container height, and can tween
 * from what is currently shown. setValues records the values and the maximum so that a later
 * container resize recomputes the heights without a tween.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeckManaCurveJauge : MonoBehaviour
{
    [SerializeField]
    protected RectTransform m_contentContainer;
    [SerializeField]
    protected DeckManaCurveJaugeElement[] m_sliders;
    bool m_init;
    /// <summary>
    /// This field holds the last array passed to setValues by reference, not a copy.
    /// </summary>
    int[] m_values = new int[4];
    int m_nbMax;
    [SerializeField]
    float m_sliderMinHeight = 35;

    void OnRectTransformDimensionsChange()
    {
        if (m_init)
        {
            setValues(m_values, m_nbMax);
        }
    }

    /// <summary>
    /// Visual effect for shown values.
    /// </summary>
    public void setValues(int[] values, int nbMax, bool tween = false)
    {
        m_init = true;
        // Any running tween is cancelled so that two animations never write to the sliders at the
        // same time.
        LeanTween.cancel(this.gameObject);
        float[] nextHeights = getNextHeights(values, nbMax);
        if (tween)
        {
            float[] previousHeights = getPreviousHeights();
            int[] previousValues = getPreviousValues();
            // The animation runs over 0.2 seconds from the sliders' current state, flooring the
            // interpolated counts, and the completion callback then sets the exact final values.
            LeanTween.value(this.gameObject, (t) =>
            {
                for (int i = 0; i < m_sliders.Length; i++)
                {
                        m_sliders[i].setTextQuantity(Mathf.FloorToInt(Mathf.Lerp(previousValues[i], values[i], t)));
                        m_sliders[i].setRectHeight(Mathf.Lerp(previousHeights[i], nextHeights[i], t));
                }
            }, 0, 1, 0.2f).setOnComplete(() =>
            {
                for (int i = 0; i < m_sliders.Length; i++)
                {
                        m_sliders[i].setTextQuantity(values[i]);
                        m_sliders[i].setRectHeight(nextHeights[i]);
                }
            });
        }
        else
        {
            for (int i = 0; i < m_sliders.Length; i++)
            {
                m_sliders[i].setTextQuantity(values[i]);
                m_sliders[i].setRectHeight(nextHeights[i]);
            }
        }
        m_values = values;
        m_nbMax = nbMax;
    }

    float[] getNextHeights(int[] values, int nbMax)
    {
        // A non-positive maximum is treated as 1, which avoids dividing by zero.
        if (nbMax <= 0)
        {
            nbMax = 1;
        }
        float maxHeight = m_contentContainer.rect.height;
        float totalHeigth = 0;
        float[] nextHeights = new float[values.Length];
        float totalPartialHeight = 0;
        float[] partialHeights = new float[values.Length];
        for (int i = 0; i < nextHeights.Length; i++)
        {
            float displayRatio = ((float)values[i]) / nbMax;
            // A zero value keeps zero height, and any other value gets at least m_sliderMinHeight.
            float nextHeight = values[i] == 0 ? 0 : Mathf.Max(displayRatio * maxHeight, m_sliderMinHeight);
            nextHeights[i] = nextHeight;
            partialHeights[i] = Mathf.Max(0, nextHeight - m_sliderMinHeight);
            totalHeigth += nextHeight;
            totalPartialHeight += partialHeights[i];
        }
        // If the sum exceeds the container, the excess is taken from each slider in proportion to
        // its height above the minimum. With a height of 200, a minimum of 35, a maximum of 4 and
        // values 4, 1, 0 and 2, the heights 200, 50, 0 and 100 sum to 350, so the overflow is 150.
        // The parts above the minimum are 165, 15, 0 and 65, which gives final heights of about
        // 99.0, 40.8, 0 and 60.2.
        float overflow = totalHeigth - maxHeight;
        if (overflow > 0)
        {
            for (int i = 0; i < nextHeights.Length; i++)
            {
                nextHeights[i] -= overflow * partialHeights[i] / totalPartialHeight;
            }
        }
        return nextHeights;
    }

    float[] getPreviousHeights()
    {
        float[] previousHeights = new float[m_sliders.Length];
        for (int i = 0; i < m_sliders.Length; i++)
        {
            previousHeights[i] = m_sliders[i].Height;
        }
        return previousHeights;
    }

    int[] getPreviousValues()
    {
        int[] previousValues = new int[m_sliders.Length];
        for (int i = 0; i < m_sliders.Length; i++)
        {
            previousValues[i] = m_sliders[i].TextQuantity;
        }
        return previousValues;
    }
}
