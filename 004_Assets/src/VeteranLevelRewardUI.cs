/*
 * Shows a veteran rank result after a fight. setInfo records win or defeat and whether the rank
 * level changed. It caches the background material's two colors and fills in the rank and
 * motivation texts, with the motivation text kept hidden. OnOpen and OnClose tween the background
 * to the defeat colors and back. Once the open animation ends, Play shows rain on defeat, spawns
 * the rank-up effect for a new level and scales the motivation text in.
 */
using System.Collections;
using Assets.Code.Core.Extensions;
using Pelnerix.Framework.i18n;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class VeteranLevelRewardUI : AbstractRewardUI
{
    [Header("Colors")]
    [SerializeField]
    private Color m_victoryColor;

    [SerializeField]
    private Color m_defeatColor;

    [SerializeField]
    private Color m_backgroundColor1;

    [SerializeField]
    private Color m_backgroundColor2;

    [Header("Top")]
    [SerializeField]
    private RectTransform m_victoryText;

    [SerializeField]
    private RectTransform m_defeatText;

    [SerializeField]
    private Text m_currentRankValue;

    [SerializeField]
    private GameObject m_rankUpFx;

    [Header("Bottom")]
    [SerializeField]
    private Text m_motivationText;

    // SOUND
    [HideInInspector]
    public UnityEvent OnWinOpenSound;

    [HideInInspector]
    public UnityEvent OnLooseOpenSound;

    [HideInInspector]
    public UnityEvent OnLevelUpFXSound;

    [HideInInspector]
    public UnityEvent OnLevelDownFXSound;

    [HideInInspector]
    public UnityEvent OnLevelUpDeltaTextSound;

    [HideInInspector]
    public UnityEvent OnLevelDownDeltaTextSound;

    // END_SOUND
    private bool m_newRank;

    private GameObject m_rain;

    private Image m_background;

    private bool m_win;

    private Color m_color1;

    private Color m_color2;

    private bool m_first;

    private void Awake()
    {

    }

    public void setInfo(GameObject rain, Image background, EndOfGameGains gains, EndFight endFight, bool first)
    {
        m_rain = rain;
        m_background = background;
        m_win = endFight == EndFight.Win;
        m_first = first;

        // A level change means the player has just become a veteran. Otherwise only the veteran
        // ranking moved.
        if (gains.PreviousRank.Level != gains.NewRank.Level)
        {
            m_newRank = true;
            m_motivationText.text = GameSingleton.GetText(i18nTextKey.REWARD_RANK_BECOME_VETERAN);
        }
        else
        {
            m_motivationText.text = GameSingleton.GetText(i18nTextKey.REWARD_RANK_NEW_VETERAN_RANKING);
        }

        // The original colors must be read before the first-defeat override below. Otherwise
        // OnClose would restore to the defeat colors.
        m_color1 = m_background.material.GetColor("_Color1");
        m_color2 = m_background.material.GetColor("_Color2");

        // On the first defeat the colors are set at once. Later defeats fade to them in OnOpen
        // instead.
        if (!m_win && m_first)
        {
            m_background.material.SetColor("_Color1", m_backgroundColor1);
            m_background.material.SetColor("_Color2", m_backgroundColor2);
        }

        m_victoryText.gameObject.SetActive(m_win);
        m_defeatText.gameObject.SetActive(!m_win);
        // Ranking is shown plus one, so a stored 0 appears as "1".
        m_currentRankValue.text = (gains.NewRank.Ranking + 1).ToString(System.Globalization.CultureInfo.InvariantCulture);
        m_motivationText.gameObject.SetActive(false);
    }

    protected override void PlayOpenSound()
    {
        if (m_win)
        {
            OnWinOpenSound.SafeInvoke();
        }
        else
        {
            OnLooseOpenSound.SafeInvoke();
        }
    }

    private void OnOpen()
    {
        if (!m_win && !m_first)
        {
            // Fades both shader colors over 0.3 s from the cached originals to the defeat colors.
            LeanTween.value(m_background.gameObject, m_color1, m_backgroundColor1, 0.3f).setOnUpdate(color =>
            {
                m_background.material.SetColor("_Color1", color);
            });

            LeanTween.value(m_background.gameObject, m_color2, m_backgroundColor2, 0.3f).setOnUpdate(color =>
            {
                m_background.material.SetColor("_Color2", color);
            });
        }
    }

    private void OnClose()
    {
        // Background colors are faded back on any defeat, including the first one that was set
        // instantly.
        m_rain.gameObject.SetActive(false);
        if (!m_win)
        {
            LeanTween.value(m_background.gameObject, m_backgroundColor1, m_color1, 0.3f).setOnUpdate(color =>
            {
                m_background.material.SetColor("_Color1", color);
            });

            LeanTween.value(m_background.gameObject, m_backgroundColor2, m_color2, 0.3f).setOnUpdate(color =>
            {
                m_background.material.SetColor("_Color2", color);
            });
        }
        // Stops tweens on this object and the motivation text, the Play coroutine and every child
        // particle system, so nothing keeps animating after closing.
        LeanTween.cancel(gameObject);
        LeanTween.cancel(m_motivationText.gameObject);
        StopAllCoroutines();
        GetComponentsInChildren<ParticleSystem>().ForEach(ps => ps.Stop());
    }

    private IEnumerator Play()
    {
        // Rain is shown only on defeat.
        m_rain.gameObject.SetActive(!m_win);
        if (m_win)
        {
            OnLevelUpDeltaTextSound.SafeInvoke();
        }
        else
        {
            OnLevelDownDeltaTextSound.SafeInvoke();
        }

        yield return new WaitForSeconds(0.3f);

        if (m_newRank)
        {
            var fx = (GameObject)Instantiate(m_rankUpFx, m_currentRankValue.rectTransform.position, Quaternion.identity);
            // Passing true keeps the effect at the rank text's world position when it is
            // reparented.
            fx.transform.SetParent(transform, true);
        }

        m_motivationText.gameObject.SetActive(true);
        // Starting from zero scale, easeOutBack makes the text overshoot slightly as it grows to
        // full size.
        m_motivationText.rectTransform.localScale = Vector3.zero;
        LeanTween.scale(m_motivationText.rectTransform, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);
    }

    protected override void _OnOpenAnimationEnd()
    {
        StartCoroutine(Play());
    }
}
