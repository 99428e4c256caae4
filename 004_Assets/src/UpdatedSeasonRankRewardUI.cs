/*
 * Shows a season rank reward. setInfo picks one of five chest sprites from the rank level and
 * writes the season text. Explosion, which is meant to run later, plays the particle effect only
 * if setInfo marked the reward as end of season.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using JetBrains.Annotations;
using UnityEngine;

public class UpdatedSeasonRankRewardUI : AbstractRewardUI
{
    [SerializeField]
    private Sprite m_chest1;

    [SerializeField]
    private Sprite m_chest2;

    [SerializeField]
    private Sprite m_chest3;

    [SerializeField]
    private Sprite m_chest4;

    [SerializeField]
    private Sprite m_chest5;

    [SerializeField]
    private SpriteRenderer m_chest;

    [SerializeField]
    private ParticleSystem m_explosionFX;

    private bool m_endOfSeason;

    [UsedImplicitly]
    private void Awake()
    {
        // The effect stays hidden until Explosion turns it on.
        if (m_explosionFX)
        {
            m_explosionFX.gameObject.SetActive(false);
        }
    }

    [UsedImplicitly]
    public void Explosion()
    {
        if (m_endOfSeason && m_explosionFX)
        {
            m_explosionFX.gameObject.SetActive(true);
            m_explosionFX.Play();
        }
    }

    /// <summary>
    /// As an iterator, none of this body runs until the returned enumerator is advanced, for
    /// example by StartCoroutine.
    /// </summary>
    public IEnumerator setInfo(int level, bool endOfSeason)
    {
        m_endOfSeason = endOfSeason;
        // Levels 26 and up get chest 5, 21 to 25 chest 4, 16 to 20 chest 3 and 11 to 15 chest 2.
        // Level 10, zero or a negative level falls to chest 1. For example, level 18 shows chest
        // 3.
        if (level >= 26)
        {
            m_chest.sprite = m_chest5;
        }
        else if (level >= 21)
        {
            m_chest.sprite = m_chest4;
        }
        else if (level >= 16)
        {
            m_chest.sprite = m_chest3;
        }
        else if (level >= 11)
        {
            m_chest.sprite = m_chest2;
        }
        else
        {
            m_chest.sprite = m_chest1;
        }

        if (endOfSeason)
        {
            m_longText = GameSingleton.GetText(i18nTextKey.REWARD_END_OF_SEASON_REWARD_TEXT, level);
        }
        else
        {
            m_longText = GameSingleton.GetText(i18nTextKey.REWARD_UPDATED_SEASON_REWARD_TEXT, level);
        }
        m_text.text = m_longText;
        yield break;
    }

    [UsedImplicitly]
    public void OnClose()
    {
    }
}
