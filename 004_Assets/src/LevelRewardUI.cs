/*
 * Shows the end-of-match rank result. setInfo stores the previous and new rank, hides or
 * zero-scales the animated elements and draws the starting bar. When the open animation ends, Play
 * reveals the non-zero XP lines, pops the XP delta and animates the bars across any rank change. A
 * positive delta grows the Wakfu bar; otherwise a Stasis segment marks the lost XP before both
 * shrink. Both SetBar overloads write one shared XP label. OnOpen and OnClose tween the background
 * colors, and OnClose also halts tweens, coroutines and particles.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Main;
using Assets.Code.Game.UI.Reward;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Serialization;
using UnityEngine.UI;

public class LevelRewardUI : AbstractRewardUI
{
    [SerializeField, Header("Colors")]
    private Color m_victoryColor;
    [SerializeField]
    private Color m_defeatColor;
    [SerializeField]
    private Color m_backgroundColor1;
    [SerializeField]
    private Color m_backgroundColor2;

    [SerializeField, Header("Icons")]
    private Sprite m_victoryIcon;
    [SerializeField]
    private Sprite m_defeatIcon;
    [SerializeField]
    private Sprite m_dofusIcon;
    [SerializeField]
    private Sprite m_fakeDofusIcon;
    [SerializeField]
    private Sprite m_ownDofusIcon;
    [SerializeField]
    private Sprite m_bonusNewRankIcon;
    [SerializeField]
    private Sprite m_bonusConsecutiveVictoryIcon;

    [SerializeField, Header("Top")]
    private RectTransform m_victoryText;
    [SerializeField]
    private RectTransform m_defeatText;
    [SerializeField]
    private Text m_currentRankValue;
    [SerializeField]
    private Text m_newRankText;
    [SerializeField]
    private GameObject m_rankUpFx;
    [SerializeField]
    private GameObject m_RankDownFx;    

    [SerializeField, Header("Center")]
    private Entry m_entry1;
    [SerializeField]
    private Entry m_entry2;
    [SerializeField]
    private Entry m_entry3;
    [SerializeField]
    private Entry m_entry4;
    [SerializeField]
    private Entry m_entry5;

    [SerializeField, Header("Bottom")]
    private Text m_deltaXp;
    /// <summary>
    /// Its width is the full-bar reference that every SetBar ratio is multiplied by.
    /// </summary>
    [SerializeField]
    private Image m_progressBarBackground;
    [SerializeField]
    private Image m_progressBarWakfu;
    /// <summary>
    /// Overlays the Wakfu bar as a segment covering the XP being lost; it is shown only during the
    /// loss animation.
    /// </summary>
    [SerializeField]
    private Image m_progressBarStasis;
    [SerializeField]
    private Text m_progressBarXpText;
    [SerializeField]
    private Text m_leftRankValue;
    [SerializeField]
    private Text m_rightRankValue;
    [SerializeField]
    private Text m_motivationText;

    [SerializeField, Header("Slider Sound")]
    private GameObject m_sliderGainGameObjectSound;
    [SerializeField]
    private GameObject m_sliderLooseGameObjectSound;

    /// <summary>
    /// Sound hooks fired through SafeInvoke at the matching steps of PlayOpenSound, Play and
    /// SetInfo.
    /// </summary>
    [HideInInspector]
    public UnityEvent OnWinOpenSound;
    [HideInInspector]
    public UnityEvent OnLooseOpenSound;
    [HideInInspector]
    public UnityEvent OnLine1Sound;
    [HideInInspector]
    public UnityEvent OnLine2Sound;
    [HideInInspector]
    public UnityEvent OnLevelUpFXSound;
    [HideInInspector]
    public UnityEvent OnLevelDownFXSound;
    [HideInInspector]
    public UnityEvent OnLevelUpDeltaTextSound;
    [HideInInspector]
    public UnityEvent OnLevelDownDeltaTextSound;
    [HideInInspector]
    public UnityEvent OnLevelUpSliderSound;
    [HideInInspector]
    public UnityEvent OnLevelDownSliderSound;

    private EndOfGameGains m_gains;
    private GameObject m_rain;
    private Image m_background;

    private bool m_win;
    /// <summary>
    /// The XP change shown in the delta label. When the level changed, it first leaves out
    /// NewRankBonusXp, which Play adds back on the win path: TotalXp 120 with a 50 bonus shows 70,
    /// then 120.
    /// </summary>
    private int m_delta;
    private bool m_newRank;
    /// <summary>
    /// m_targetRatio is the new rank's fill ratio. m_ratio starts at the previous rank's ratio, and
    /// Play resets it to 0 on a rank up or 1 on a rank down. The tween callbacks read the field at
    /// update time, so they see these resets.
    /// </summary>
    private float m_targetRatio;
    private float m_ratio;
    /// <summary>
    /// The background material colors captured before any change, so that OnClose can tween back to
    /// them.
    /// </summary>
    private Color m_color1;
    private Color m_color2;
    private bool m_first;

    /// <summary>
    /// The slider sound objects start inactive; each bar tween switches them on when it starts and
    /// off when it completes.
    /// </summary>
    private void Awake()
    {
        ActivateSliderGameObjectSounds(false);
    }

    private void ActivateSliderGameObjectSounds(bool value)
    {
        m_sliderGainGameObjectSound.SetActive(value);
        m_sliderLooseGameObjectSound.SetActive(value);
    }

    /// <summary>
    /// Must run before the open animation completes, because it stores the state Play consumes and
    /// resets the animated elements to their hidden or zero-scale start.
    /// </summary>
    public void setInfo(GameObject rain, Image background, EndOfGameGains gains, EndFight endFight, bool first)
    {
        PlayerRank previousRank = gains.PreviousRank;
        PlayerRank newRank = gains.NewRank;

        m_gains = gains;
        m_rain = rain;
        m_background = background;
        m_win = endFight == EndFight.Win;
        m_first = first;

        m_ratio = previousRank.Ratio;
        m_targetRatio = newRank.Ratio;

        m_delta = m_gains.Modifications.TotalXp;
        // A level change in either direction marks a rank crossing, which selects the two-stage
        // bar animations in Play.
        if (previousRank.Level != newRank.Level)
        {
            m_newRank = true;
            m_delta -= m_gains.Modifications.NewRankBonusXp;
        }

        m_color1 = m_background.material.GetColor("_Color1");
        m_color2 = m_background.material.GetColor("_Color2");

        // On a first loss the loss palette is applied at once; a later loss tweens to it in OnOpen
        // instead.
        if (!m_win && m_first)
        {
            m_background.material.SetColor("_Color1", m_backgroundColor1);
            m_background.material.SetColor("_Color2", m_backgroundColor2);
        }

        m_victoryText.gameObject.SetActive(m_win);
        m_defeatText.gameObject.SetActive(!m_win);

        m_currentRankValue.text = previousRank.Level.ToString(CultureInfo.InvariantCulture);
        m_newRankText.text = GameSingleton.GetText(i18nTextKey.REWARD_RANK_LEVEL_UP, newRank.m_level);
        m_newRankText.gameObject.SetActive(false);

        m_entry1.rect.gameObject.SetActive(false);
        m_entry2.rect.gameObject.SetActive(false);
        m_entry3.rect.gameObject.SetActive(false);
        m_entry4.rect.gameObject.SetActive(false);
        m_entry5.rect.gameObject.SetActive(false);

        m_deltaXp.text = m_delta.ToStringSigned();
        m_deltaXp.color = m_win ? m_victoryColor : m_defeatColor;
        m_deltaXp.rectTransform.localScale = Vector3.zero;

        // The bar starts at the previous rank's ratio, labelled with its current XP against the
        // level's upper bound.
        SetBar(m_progressBarWakfu, m_ratio, previousRank.m_xp + " / " + previousRank.m_highXpForLevel);
        m_progressBarStasis.gameObject.SetActive(false);
        m_leftRankValue.text = previousRank.Level.ToString(CultureInfo.InvariantCulture);
        m_rightRankValue.text = (previousRank.Level + 1).ToString(CultureInfo.InvariantCulture);
        // The remaining XP comes from the new rank: an upper bound of 500 and XP of 420 give 80
        // toward level Level + 1.
        m_motivationText.text = GameSingleton.GetText(i18nTextKey.REWARD_RANK_MOTIVATION, newRank.m_highXpForLevel - newRank.m_xp, newRank.Level + 1);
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
            // Both colors tween over 0.3 s from the captured originals to the loss palette,
            // writing into the material on each update.
            LeanTween.value(m_background.gameObject, m_color1, m_backgroundColor1, 0.3f).setOnUpdate((Color color) =>
            {
                m_background.material.SetColor("_Color1", color);
            });

            LeanTween.value(m_background.gameObject, m_color2, m_backgroundColor2, 0.3f).setOnUpdate((Color color) =>
            {
                m_background.material.SetColor("_Color2", color);
            });
        }
    }

    private void OnClose()
    {
        m_rain.gameObject.SetActive(false);
        if (!m_win)
        {
            // These restore tweens are attached to the background object, which is not in the
            // cancel list below, so they keep running.
            LeanTween.value(m_background.gameObject, m_backgroundColor1, m_color1, 0.3f).setOnUpdate((Color color) =>
            {
                m_background.material.SetColor("_Color1", color);
            });

            LeanTween.value(m_background.gameObject, m_backgroundColor2, m_color2, 0.3f).setOnUpdate((Color color) =>
            {
                m_background.material.SetColor("_Color2", color);
            });
        }

        // Each animated object is cancelled on its own, because LeanTween.cancel only stops the
        // tweens attached to the object it is given.
        LeanTween.cancel(gameObject);
        LeanTween.cancel(m_deltaXp.gameObject);
        LeanTween.cancel(m_newRankText.gameObject);
        LeanTween.cancel(m_motivationText.gameObject);
        LeanTween.cancel(m_entry1.rect.gameObject);
        LeanTween.cancel(m_entry2.rect.gameObject);
        LeanTween.cancel(m_entry3.rect.gameObject);
        LeanTween.cancel(m_entry4.rect.gameObject);
        LeanTween.cancel(m_entry5.rect.gameObject);

        // Stops Play partway through its sequence. Particles, including rank FX parented under
        // this object, are paused rather than destroyed.
        StopAllCoroutines();

        GetComponentsInChildren<ParticleSystem>().ForEach(ps =>
        {
            ps.Pause();
        });

        // A bar tween cancelled before it completes never runs its setOnComplete, so the slider
        // sounds are switched off here.
        ActivateSliderGameObjectSounds(false);
    }

    private IEnumerator Play()
    {
        MatchXpModification xpModifications = m_gains.Modifications;

        m_rain.gameObject.SetActive(!m_win);

        // Lines fill slots upward from 1 and skip zero-XP sources, so the used slots stay
        // contiguous. Each source keeps its own delay (0, 0.15, 0.3, 0.45 or 0.6 s), so the reveal
        // stays staggered.
        int entry = 1;
        if (xpModifications.MatchResultXp != 0)
        {
            SetInfo(entry++, m_win ? m_victoryIcon : m_defeatIcon, GameSingleton.GetText(m_win ? i18nTextKey.REWARD_RANK_VICTORY : i18nTextKey.REWARD_RANK_DEFEAT), xpModifications.MatchResultXp.ToStringSigned(), m_win, 0.0f);
        }

        if (xpModifications.DofusDestroyedXp != 0)
        {
            SetInfo(entry++, m_dofusIcon, GameSingleton.GetText(i18nTextKey.REWARD_RANK_DOFUS, xpModifications.DofusDestroyed), xpModifications.DofusDestroyedXp.ToStringSigned(), true, 0.15f);
        }

        if (xpModifications.FakeDofusDestroyedXp != 0)
        {
            SetInfo(entry++, m_fakeDofusIcon, GameSingleton.GetText(i18nTextKey.REWARD_RANK_FAKE_DOFUS, xpModifications.FakeDofusDestroyed), xpModifications.FakeDofusDestroyedXp.ToStringSigned(), true, 0.30f);
        }

        if (xpModifications.OwnDofusDestroyedXp != 0)
        {
            SetInfo(entry++, m_ownDofusIcon, GameSingleton.GetText(i18nTextKey.REWARD_RANK_OWN_DOFUS, xpModifications.OwnDofusDestroyed), xpModifications.OwnDofusDestroyedXp.ToStringSigned(), false, 0.45f);
        }

        if (xpModifications.WinningStreakBonusXP != 0)
        {
            SetInfo(entry++, m_bonusConsecutiveVictoryIcon, GameSingleton.GetText(i18nTextKey.REWARD_RANK_BONUS_WINNING_STREAK), xpModifications.WinningStreakBonusXP.ToStringSigned(), true, 0.6f);
        }

        // 1.15 s outlasts the latest line delay of 0.6 s plus that line's 0.3 s scale tween, so
        // the delta appears after the lines.
        yield return new WaitForSeconds(1.15f);

        if(m_win)
        {
            OnLevelUpDeltaTextSound.SafeInvoke();
        }
        else
        {
            OnLevelDownDeltaTextSound.SafeInvoke();
        }
        LeanTween.scale(m_deltaXp.rectTransform, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);
        yield return new WaitForSeconds(0.3f);

        PlayerRank previousRank = m_gains.PreviousRank;
        PlayerRank newRank = m_gains.NewRank;

        // The branch follows the sign of m_delta, not m_win, so a zero delta takes the loss
        // branch.
        if (m_delta > 0)
        {
            // WIN
            if (m_newRank)
            {
                // First stage: fill from the previous ratio to full over 1 s, with the label
                // counting through the previous level's low-to-high XP range.
                LeanTween.value(gameObject, m_ratio, 1.0f, 1.0f).setOnUpdate((float ratio) =>
                {
                    SetBar(m_progressBarWakfu, ratio, previousRank.m_lowXpForLevel, previousRank.m_highXpForLevel);
                })
                .setOnStart(() => { m_sliderGainGameObjectSound.SetActive(true); })
                .setOnComplete(() => { m_sliderGainGameObjectSound.SetActive(false); });
                yield return new WaitForSeconds(1.0f);

                // The bar then empties and the labels switch to the new level before the second
                // stage fills toward the target.
                SetBar(m_progressBarWakfu, 0.0f, newRank.m_lowXpForLevel + " / " + newRank.m_highXpForLevel);
                m_currentRankValue.text = newRank.Level.ToString(CultureInfo.InvariantCulture);
                m_newRankText.gameObject.SetActive(true);
                m_newRankText.rectTransform.localScale = Vector3.zero;
                LeanTween.scale(m_newRankText.rectTransform, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);
                m_leftRankValue.text = newRank.Level.ToString(CultureInfo.InvariantCulture);
                m_rightRankValue.text = (newRank.Level + 1).ToString(CultureInfo.InvariantCulture);
                GameObject fx = (GameObject)Instantiate(m_rankUpFx, m_currentRankValue.rectTransform.position, Quaternion.identity);
                fx.transform.SetParent(transform, true);
                OnLevelUpFXSound.SafeInvoke();
                yield return new WaitForSeconds(1.0f);

                m_ratio = 0.0f;

                // The bonus held back in setInfo is added back here, so the delta label now shows
                // the full TotalXp.
                m_delta += m_gains.Modifications.NewRankBonusXp;
                // Only five slots exist and SetInfo throws for any other index, so the rank bonus
                // line is dropped when all five are taken. entry is not incremented because no
                // line follows.
                if (xpModifications.NewRankBonusXp != 0 && entry <= 5)
                {
                    SetInfo(entry, m_bonusNewRankIcon, GameSingleton.GetText(i18nTextKey.REWARD_RANK_BONUS_NEW_RANK), xpModifications.NewRankBonusXp.ToStringSigned(), true);
                }
                yield return new WaitForSeconds(0.1f);

                OnLevelUpDeltaTextSound.SafeInvoke();
                m_deltaXp.text = m_delta.ToStringSigned();
                LeanTween.scale(m_deltaXp.rectTransform, Vector3.one * 1.15f, 0.1f).setEase(LeanTweenType.easeOutCubic);
                yield return new WaitForSeconds(0.1f);

                LeanTween.scale(m_deltaXp.rectTransform, Vector3.one, 0.1f).setEase(LeanTweenType.easeInCubic);
                yield return new WaitForSeconds(0.15f);
            }

            // Runs in both win cases: it starts from the previous ratio when the rank is
            // unchanged, or from 0 after a rank up, inside the new rank's XP range.
            LeanTween.value(gameObject, m_ratio, m_targetRatio, 1.0f).setOnUpdate((float ratio) =>
            {
                SetBar(m_progressBarWakfu, ratio, newRank.m_lowXpForLevel, newRank.m_highXpForLevel);
            })
            .setOnStart(() => { m_sliderGainGameObjectSound.SetActive(true); })
            .setOnComplete(() => { m_sliderGainGameObjectSound.SetActive(false); });
            yield return new WaitForSeconds(1.0f);

            SetBar(m_progressBarWakfu, m_targetRatio, newRank.m_xp + " / " + newRank.m_highXpForLevel);

            if (!m_newRank)
            {
                m_motivationText.gameObject.SetActive(true);
                m_motivationText.rectTransform.localScale = Vector3.zero;
                LeanTween.scale(m_motivationText.rectTransform, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);
            }
        }
        else
        {
            // LOSE
            SetBar(m_progressBarStasis, m_ratio, previousRank.m_xp + " / " + previousRank.m_highXpForLevel, m_ratio);
            // The segment was just drawn with zero width (from and to are both m_ratio), so
            // showing it reveals nothing until the tweens below widen it.
            m_progressBarStasis.gameObject.SetActive(true);
            if (m_newRank)
            {
                // The Stasis segment starts at the animated ratio and reaches to m_ratio, so it
                // widens leftward over the lost part of the previous level as the ratio falls to
                // 0.
                LeanTween.value(gameObject, m_ratio, 0.0f, 1.0f).setEase(LeanTweenType.easeOutExpo).setOnUpdate((float ratio) =>
                {
                    SetBar(m_progressBarStasis, ratio, previousRank.m_lowXpForLevel, previousRank.m_highXpForLevel, m_ratio);
                })
                .setOnStart(() => { m_sliderLooseGameObjectSound.SetActive(true); })
                .setOnComplete(() => { m_sliderLooseGameObjectSound.SetActive(false); });
                yield return new WaitForSeconds(1.0f);

                // After dropping a level, both bars are drawn full for the new rank and m_ratio
                // becomes 1, so the next stage starts from the right end.
                SetBar(m_progressBarStasis, 1.0f, newRank.m_highXpForLevel + " / " + newRank.m_highXpForLevel, 1.0f);
                SetBar(m_progressBarWakfu, 1.0f, newRank.m_highXpForLevel + " / " + newRank.m_highXpForLevel);

                m_currentRankValue.text = newRank.Level.ToString(CultureInfo.InvariantCulture);
                m_leftRankValue.text = newRank.Level.ToString(CultureInfo.InvariantCulture);
                m_rightRankValue.text = (newRank.Level + 1).ToString(CultureInfo.InvariantCulture);
                m_ratio = 1.0f;
                GameObject fx = (GameObject)Instantiate(m_RankDownFx, m_currentRankValue.rectTransform.position, Quaternion.identity);
                fx.transform.SetParent(transform, true);
                OnLevelDownFXSound.SafeInvoke();
                yield return new WaitForSeconds(1.0f);
            }

            // The Stasis segment now widens from m_ratio down to the target while the Wakfu bar
            // still shows the old fill underneath.
            LeanTween.value(gameObject, m_ratio, m_targetRatio, 1.0f).setEase(LeanTweenType.easeOutExpo).setOnUpdate((float ratio) =>
            {
                SetBar(m_progressBarStasis, ratio, newRank.m_lowXpForLevel, newRank.m_highXpForLevel, m_ratio);
            })
                .setOnStart(() => { m_sliderLooseGameObjectSound.SetActive(true); })
                .setOnComplete(() => { m_sliderLooseGameObjectSound.SetActive(false); });
            yield return new WaitForSeconds(1.0f);

            // The Wakfu bar shrinks to the target while the Stasis segment, anchored at the target
            // and reaching to the same animated ratio, shrinks with it to zero width.
            LeanTween.value(gameObject, m_ratio, m_targetRatio, 0.5f).setEase(LeanTweenType.easeOutExpo).setOnUpdate((float ratio) =>
            {
                SetBar(m_progressBarWakfu, ratio, newRank.m_xp + " / " + newRank.m_highXpForLevel);
                SetBar(m_progressBarStasis, m_targetRatio, newRank.m_xp + " / " + newRank.m_highXpForLevel, ratio);
            });
            yield return new WaitForSeconds(0.5f);

            SetBar(m_progressBarWakfu, m_targetRatio, newRank.m_xp + " / " + newRank.m_highXpForLevel);
            m_progressBarStasis.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Play starts only once the open animation has ended; OnClose stops it if it is still running.
    /// </summary>
    protected override void _OnOpenAnimationEnd()
    {
        StartCoroutine(Play());
    }

    /// <summary>
    /// Without fromRatio, the bar's width is ratio times the background width. With fromRatio, the
    /// bar becomes a segment from ratio to fromRatio: a width of 400 with ratio 0.25 and fromRatio
    /// 0.6 gives a size of 140 at x 100. Height and y are kept, and the shared XP label is
    /// overwritten on every call.
    /// </summary>
    private void SetBar(Image bar, float ratio, string text, float? fromRatio = null)
    {
        if (fromRatio.HasValue)
        {
            var size = new Vector2(m_progressBarBackground.rectTransform.sizeDelta.x * (fromRatio.Value - ratio), bar.rectTransform.sizeDelta.y);
            bar.rectTransform.sizeDelta = size;
            bar.rectTransform.anchoredPosition = new Vector2(m_progressBarBackground.rectTransform.sizeDelta.x * ratio,
                bar.rectTransform.anchoredPosition.y);
        }
        else
        {
            bar.rectTransform.sizeDelta = new Vector2(m_progressBarBackground.rectTransform.sizeDelta.x * ratio, bar.rectTransform.sizeDelta.y);
        }

        m_progressBarXpText.text = text;
    }

    /// <summary>
    /// Derives the label from the ratio within a level's XP range, truncated by the int cast: min
    /// 100, max 200 and ratio 0.35 give "135 / 200".
    /// </summary>
    private void SetBar(Image bar, float ratio, int min, int max, float? fromRatio = null)
    {
        SetBar(bar, ratio, ((int)(min + (ratio * (max - min)))) + " / " + max, fromRatio);
    }

    /// <summary>
    /// The index picks one of the five serialized entries, and any other index throws. The entry
    /// starts flattened vertically and scales open after the delay. winColor picks both the text
    /// color and which line sound fires when the tween starts.
    /// </summary>
    private void SetInfo(int index, Sprite icon, string description, string value, bool winColor, float delay = 0.0f)
    {
        Color color = winColor ? m_victoryColor : m_defeatColor;
        Entry entry;
        switch (index)
        {
            case 1:
                entry = m_entry1;
                break;
            case 2:
                entry = m_entry2;
                break;
            case 3:
                entry = m_entry3;
                break;
            case 4:
                entry = m_entry4;
                break;
            case 5:
                entry = m_entry5;
                break;
            default:
                throw new Org.BouncyCastle.Security.InvalidParameterException("unknown entry index " + index);
        }

        entry.rect.gameObject.SetActive(true);
        entry.icon.sprite = icon;
        entry.description.color = color;
        entry.value.color = color;
        entry.description.text = description;
        entry.value.text = value;
        entry.rect.localScale = new Vector3(1, 0, 1);

        LeanTween.scale(entry.rect, Vector3.one, 0.3f).setEase(LeanTweenType.easeInOutBack).setDelay(delay).setOnStart(() =>
        {
            if (winColor)
            {
                OnLine1Sound.SafeInvoke();
            }
            else
            {
                OnLine2Sound.SafeInvoke();
            }
        });
    }

    /// <summary>
    /// Serializable so that the Inspector can assign the four references of each result line.
    /// </summary>
    [System.Serializable]
    private struct Entry
    {
        public RectTransform rect;
        public Image icon;
        public Text description;
        public Text value;
    }
}
