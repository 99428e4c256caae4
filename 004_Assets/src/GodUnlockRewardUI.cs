/*
 * Shows the reward for unlocking a god. It gives the level-up sprite its own material copy and
 * then loads the god's level-up sprite and glow texture onto it, one after the other.
 */
using System.Collections;
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Events;

public class GodUnlockRewardUI : AbstractRewardUI
{
    [SerializeField] protected SpriteRenderer m_levelUpSprite;

    private Material m_material;

    private void OnDestroy()
    {
        Destroy(m_material);
    }

    public IEnumerator setInfo(God god, bool shortText = false)
    {
        // A per-instance material, so setting "_GlowTex" does not touch the sprite's original
        // material; OnDestroy destroys it.
        m_material = new Material(m_levelUpSprite.material);
        m_levelUpSprite.material = m_material;
        GodDataUI godDataUI = GameSingleton.Instance.GodUIAssetDictionnary[god];

        Sprite levelUpSprite = null;
        yield return godDataUI.LoadLevelUp(s => levelUpSprite = s);

        Texture levelUpGlowTexture = null;
        yield return godDataUI.LoadLevelUpGlow(t => levelUpGlowTexture = t);

        m_levelUpSprite.sprite = levelUpSprite;
        m_levelUpSprite.material.SetTexture("_GlowTex", levelUpGlowTexture);
    }
}
