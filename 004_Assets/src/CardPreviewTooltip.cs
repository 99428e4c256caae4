/*
 * Displays a card view of a CardInstance as a non-interactive preview under the front UI tooltip
 * parent. Create only places the view at alpha 0, and Release does nothing. The caller runs the
 * FadeIn and FadeOut coroutines itself, and only FadeOut destroys the view. On mobile UI both
 * fades use a fixed 0.1 s duration and also fade a shared background image to alpha 0.615 after
 * the card has appeared.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using Assets.Code.Game.Main;
using System;

public class CardPreviewTooltip : ITooltip
{
    protected CardTooltipParameters m_parameters;
    protected CardInstance m_cardInstance;

    protected CardView m_cardView;
    protected CanvasGroup m_cardCanvasGroup;

    private Image m_background;

    public CardPreviewTooltip(CardTooltipParameters parameters, CardInstance cardInstance)
    {
        m_parameters = parameters;
        m_cardInstance = cardInstance;
    }

    public void Create()
    {
        // No fighter and isMine false, so on desktop the preview goes to the Tooltip_NotMine
        // location.
        Create( null, false );
    }

    public void Create(Assets.Code.Game.Main.Fighter fighter, bool isMine )
    {
        m_cardView = OmgMain.PrefabFactory.CreateCardView(m_cardInstance, fighter );

        m_cardView.transform.SetParent(OmgMain.FrontGameUI.TooltipParent, false);
        Transform target = getTargetTransform(isMine);
        m_cardView.transform.position = target.position;
        // Position and scale are both copied from the reference transform, so that anchor sets the
        // preview's on-screen size.
        m_cardView.transform.localScale = target.localScale;
        m_cardView.EnableCollider(false);

        m_cardCanvasGroup = m_cardView.GetComponentInChildren<CanvasGroup>();
        //modify parameters so it cannot be alter by input
        m_cardCanvasGroup.interactable = false;
        m_cardCanvasGroup.blocksRaycasts = false;
        // Starting at alpha 0 keeps the card invisible until FadeIn runs.
        m_cardCanvasGroup.alpha = 0;
    }

    private Transform getTargetTransform(bool isMine)
    {
        CardAnimationController cardAnimationController = OmgMain.FrontGameUI.CardAnimationController;

        // Mobile UI ignores ownership and always centers the preview on screen.
        if (PlayerPreferences.UseMobileUI)
            return cardAnimationController.GetReferenceLocation(CardKeyLocation.ScreenCenterMobile);

        return cardAnimationController.GetReferenceLocation(isMine ? CardKeyLocation.Tooltip_Mine : CardKeyLocation.Tooltip_NotMine);
    }

    public void Release()
    {
    }

    public IEnumerator FadeIn()
    {
        float fadeDuration = PlayerPreferences.UseMobileUI ? 0.1f : m_parameters.fadeDuration;
        GameObject go = m_cardView.gameObject;
        // Cancels any tween still running on the card, such as an unfinished FadeOut, before
        // fading from 0 to 1.
        LeanTween.cancel(go);

        int id = LeanTween.value(go, SetAlpha, 0, 1, fadeDuration).setEase(m_parameters.curve).id;

        // The do-while waits at least one frame, then until the tween with this id has finished.
        do
        {
            yield return null;
        } while (LeanTween.isTweening(id));

        // The background fade is started but not awaited, so the coroutine ends while it is still
        // running.
        if (PlayerPreferences.UseMobileUI)
        {
            m_background = OmgMain.FrontGameUI.TooltipParent.GetComponent<ToolTipParent>().Background;

            m_background.enabled = true;
            LeanTween.value(m_background.gameObject, SetAlphaBackground, 0, 0.615f, fadeDuration).setEase(m_parameters.curve);
        }
    }

    public IEnumerator FadeOut()
    {
        float fadeDuration = PlayerPreferences.UseMobileUI ? 0.1f : m_parameters.fadeDuration;
        GameObject go = m_cardView.gameObject;
        LeanTween.cancel(go);

        // Fading starts from the current alpha, so an interrupted FadeIn fades out from where it
        // stopped; at alpha 0 the wait is skipped.
        float currentAlpha = m_cardCanvasGroup.alpha;

        if (currentAlpha > 0)
        {
            int id = LeanTween.value(go, SetAlpha, currentAlpha, 0, fadeDuration).id;

            do
            {
                yield return null;
            } while (LeanTween.isTweening(id));
        }

        // m_background is set only once FadeIn has finished, so the background fade is
        // skipped when FadeIn did not complete.
        if (PlayerPreferences.UseMobileUI && m_background != null)
        {
            currentAlpha = m_background.color.a;
            if (currentAlpha > 0)
            {
                int id = LeanTween.value(m_background.gameObject, SetAlphaBackground, currentAlpha, 0, fadeDuration).id;

                do
                {
                    yield return null;
                } while (LeanTween.isTweening(id));
            }
        }

        // The card view is destroyed only here, so a preview never faded out stays in the tooltip
        // parent.
        UnityEngine.Object.Destroy(go);
    }
    protected void SetAlpha(float value)
    {
        m_cardCanvasGroup.alpha = value;
    }

    protected void SetAlphaBackground(float value)
    {
        m_background.color = new UnityEngine.Color(m_background.color.r, m_background.color.g, m_background.color.b, value);
    }
}
