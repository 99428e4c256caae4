/*
 * Shows a CardCounter as a text label and a filled image. It picks the up or down resource set by
 * the counter's direction and the complete sprite once the counter has terminated, and when the
 * current value differs from the initial one it spawns that set's effect under the given parent.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardCounterProgression : MonoBehaviour
{
  [SerializeField]
  private Text m_cardCount;

  [SerializeField]
  private Image m_completionImage;

  [SerializeField]
  private CardProgressionResources m_resoucesForUp;
  
  [SerializeField]
  private CardProgressionResources m_resoucesForDown;  
  
  public void setInfo(CardCounter counter, Transform fxParent)
  {
    float imageFill;
    if (counter.IsDirectionUp)
    {
      // Counting up, the fill is the current value over the max: 3 of 6 gives 0.5.
      imageFill = ((float)counter.CurrentValue / counter.MaxValue);
      m_cardCount.text = counter.CurrentValue + "/" + counter.MaxValue;
    }
    else
    {
      // Counting down, the fill grows from 0 at the initial value to 1 at a current value of 1:
      // from 5, a current value of 3 gives (5 - 3) / 4 = 0.5.
      imageFill = ((counter.InitialValue - counter.CurrentValue) / (counter.InitialValue - 1.0f));
      m_cardCount.text = counter.CurrentValue.ToString();
    }

    var resources = counter.IsDirectionUp ? m_resoucesForUp : m_resoucesForDown;
    m_completionImage.sprite = counter.Terminated ? resources.m_spriteComplete : resources.m_sprite;
    // Native size is set before the fill so the image takes the new sprite's size.
    m_completionImage.SetNativeSize();
    
    // The clamp keeps fills from values past the max, or below 1 when counting down, between 0 and
    // 1.
    m_completionImage.fillAmount = Mathf.Clamp01(imageFill);

    if (counter.CurrentValue != counter.InitialValue)
    {
      PlayFX(resources, fxParent);
    }
  }

  private void PlayFX(CardProgressionResources resources, Transform fxParent)
  {
    var currentParticle = resources.m_triggeredFX;
    if (currentParticle != null)
    {
      var particleObject = Object.Instantiate(currentParticle);
      // Passing false keeps the effect's local transform, so it is placed relative to fxParent.
      particleObject.transform.SetParent(fxParent, false);
    }
  }
}
