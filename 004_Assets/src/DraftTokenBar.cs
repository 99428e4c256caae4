/*
 * Shows the player's token count and its kama equivalent. setInfo sets the final state directly.
 * prepareInfo shows the previous count and stores the target, so that LaunchTokenAnim can count up
 * to it over one second. The info button toggles the animator's Kamas flag, on press and release
 * with the mobile UI or on hover otherwise. Background colors are pushed to the material each time
 * animation properties are applied.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.UI.Common;
using System.Collections;
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DraftTokenBar : MonoBehaviour
{
	[SerializeField] private Animator m_animator;
    [SerializeField] private Image m_background;
    [SerializeField] private Button m_infoButton;
    [SerializeField] private Text m_kamaText;
    [SerializeField] private Text m_tokenText;
    [SerializeField] private Color m_bgOutlineColor;
    [SerializeField] private Color m_bgInlineColor;
    [SerializeField] private Color m_bgLineColor;

    /// <summary>
    /// Both counts start equal, so LaunchTokenAnim does nothing until prepareInfo stores different
    /// values.
    /// </summary>
    private uint m_previousTokens = 1;
    private uint m_tokens = 1;

    // fmod event
    [HideInInspector]
    public UnityEvent TokenAudiodEvent;

    private void Start()
    {
        //add an event listener depending on input type
        EventListener evl = m_infoButton.gameObject.AddComponent<EventListener>();

        if (PlayerPreferences.UseMobileUI)
        {
            evl.onPointerDown += (PointerEventData e) => { showConversion(true); };
            evl.onPointerUp += (PointerEventData e) => { showConversion(false); };
        }
        else
        {
            evl.onPointerEnter += (PointerEventData e) => { showConversion(true); };
            evl.onPointerExit += (PointerEventData e) => { showConversion(false); };
        }
    }

    public void setInfo(uint currentTokens, uint tokenCountPerKama)
    {
        m_tokens = currentTokens;
        m_tokenText.text = currentTokens.ToString();
        // Integer division rounds down: 25 tokens at 10 per kama shows 2. tokenCountPerKama must
        // be nonzero.
        m_kamaText.text = (currentTokens / tokenCountPerKama).ToString();
    }

    public void prepareInfo(uint previousTokens, uint currentTokens, uint tokenCountPerKama)
    {
        m_tokens = currentTokens;
        m_previousTokens = previousTokens;
        m_tokenText.text = previousTokens.ToString();
        // The kama text already reflects the current tokens, while the token text starts at the
        // previous count.
        m_kamaText.text = (currentTokens / tokenCountPerKama).ToString();
    }

    private void showConversion(bool value)
    {
        m_animator.SetBool("Kamas", value);
    }

    public void showAllIn(bool value)
    {
        m_animator.SetBool("AllIn", value);
    }

    public IEnumerator LaunchTokenAnim()
    {
        if (m_previousTokens == m_tokens)
            yield break;

        TokenAudiodEvent.SafeInvoke();

        LeanTween.value(gameObject, 0, 1, 1).setOnUpdate((float a) =>
        {
            // The value is interpolated and then floored: going from 3 to 7 at a = 0.6 gives 5.4,
            // shown as 5. The completion callback then writes the exact final count.
            float tokens = Mathf.Lerp(m_previousTokens, m_tokens, a);
            int floor = Mathf.FloorToInt(tokens);
            m_tokenText.text = floor.ToString();
        }).setOnComplete(() =>
        {
            m_tokenText.text = m_tokens.ToString();
        });

        // Waits the same one second as the tween, so the caller resumes once the count has
        // finished.
        yield return new WaitForSeconds(1.0f);
    }

    private void OnDidApplyAnimationProperties()
    {
        // Pas le choix d'avoir une méthode dans un MonoBehavior pour refresh la couleur du background
        Material mat = m_background.material;
        // Runs after the animator applies properties, so the animated color fields reach the three
        // named shader color properties.
        mat.SetColor("_OutlineColor", m_bgOutlineColor);
        mat.SetColor("_InColor", m_bgInlineColor);
        mat.SetColor("_LineColor", m_bgLineColor);
    }
}
