/*
 * Holds the sprites for one board environment as a ScriptableObject. The nested SpriteReferences
 * groups the scene renderers that display those sprites. Its Initialize copies the sprites from a
 * definition onto the renderers, or clears them all when given null. A single sprite in the
 * definition is copied to every renderer of the matching array: for example, dofusWallRepeat goes
 * to each element of dofusWallRepeats, and cardPoolTrophy goes to both trophy renderers. GetDofus
 * chooses one sprite from a type and a visibility flag.
 */
using UnityEngine;

/// <summary>
/// Defines the sprites of the components of an environment
/// </summary>
public class EnvironmentDefinition : ScriptableObject
{
    /// <summary>
    /// Serializable so that a component holding it can have its renderers assigned and saved in the
    /// inspector.
    /// </summary>
    [System.Serializable]
    public class SpriteReferences
    {
        public TintedSpriteRenderer	cardPoolStart;
        /// <summary>
        /// The only optional renderer. Every other single renderer must be assigned, or Initialize
        /// throws NullReferenceException.
        /// </summary>
        public TintedSpriteRenderer cardPoolStartShadow;
        public TintedSpriteRenderer	cardPoolDeckBaseBack;
		public TintedSpriteRenderer	cardPoolDeckBaseFront;
        public TintedSpriteRenderer cardPoolEnd;
        public TintedSpriteRenderer cardPoolTrophyBase;
        /// <summary>
        /// Trophy renderers 0 and 1 both receive the same cardPoolTrophy sprite.
        /// </summary>
        public TintedSpriteRenderer cardPoolTrophy0;
        public TintedSpriteRenderer cardPoolTrophy1;
        /// <summary>
        /// Renderer arrays must be non-null and have no null elements. An empty array is simply
        /// skipped.
        /// </summary>
        public TintedSpriteRenderer[] cardPoolDeck;
		public TintedSpriteRenderer[] cardPoolDeckFront;

        public TintedSpriteRenderer dofusWallBase;
        public TintedSpriteRenderer dofusWallStart;
        public TintedSpriteRenderer [] dofusWallPictos;
        public TintedSpriteRenderer [] dofusWallRepeats;
        public TintedSpriteRenderer dofusWallEnd;

        public TintedSpriteRenderer[] sideSeparatorLeft;
        public TintedSpriteRenderer[] sideSeparatorRight;

        /// <summary>
        /// Assign all the sprites to their sprite renderer counterpart
        /// </summary>
        public void Initialize(EnvironmentDefinition definition)
        {
            // A null definition clears every sprite so that the renderers draw nothing, using the
            // same null-check rule for the shadow as the assign branch.
            if (null == definition)
            {
                cardPoolDeckBaseBack.sprite = null;
                cardPoolDeckBaseFront.sprite = null;
                cardPoolStart.sprite = null;
                cardPoolEnd.sprite = null;
				
                // Skipped when the scene has no shadow renderer.
                if (null != cardPoolStartShadow)
                {
                    cardPoolStartShadow.sprite = null;
                }

                cardPoolTrophy0.sprite = null;
                cardPoolTrophy1.sprite = null;
                cardPoolTrophyBase.sprite = null;

                dofusWallStart.sprite = null;
                dofusWallEnd.sprite = null;
                dofusWallBase.sprite = null;

                for (int repeatIndex = 0; repeatIndex < dofusWallPictos.Length; ++repeatIndex)
                {
                    dofusWallPictos[repeatIndex].sprite = null;
                }
                for (int repeatIndex = 0; repeatIndex < dofusWallRepeats.Length; ++repeatIndex)
                {
                    dofusWallRepeats[repeatIndex].sprite = null;
                }

                for (int i = 0; i < sideSeparatorLeft.Length; i++)
                {
                    sideSeparatorLeft[i].sprite = null;
                }

                for (int i = 0; i < sideSeparatorRight.Length; i++)
                {
                    sideSeparatorRight[i].sprite = null;
                }

                for (int i = 0; i < cardPoolDeck.Length; ++i)
                {
                    cardPoolDeck[i].sprite = null;
                }

                for (int i = 0; i < cardPoolDeckFront.Length; ++i)
                {
                    cardPoolDeckFront[i].sprite = null;
                }
			}
            else
            {
                cardPoolDeckBaseBack.sprite = definition.cardPoolDeckBaseBack;
                cardPoolDeckBaseFront.sprite = definition.cardPoolDeckBaseFront;
                cardPoolStart.sprite = definition.cardPoolStart;
                cardPoolEnd.sprite = definition.cardPoolEnd;

				if (cardPoolStartShadow != null)
				{
					cardPoolStartShadow.sprite = definition.cardPoolStartShadow;
				}

                cardPoolTrophy0.sprite = definition.cardPoolTrophy;
                cardPoolTrophy1.sprite = definition.cardPoolTrophy;
                cardPoolTrophyBase.sprite = definition.cardPoolTrophyBase;

                dofusWallStart.sprite = definition.dofusWallStart;
                dofusWallEnd.sprite = definition.dofusWallEnd;
                dofusWallBase.sprite = definition.dofusWallBase;

                // One picto sprite fills every picto slot: with three renderers, all three show
                // dofusWallPicto.
                for (int repeatIndex = 0; repeatIndex < dofusWallPictos.Length; ++repeatIndex)
                {
                    dofusWallPictos[repeatIndex].sprite = definition.dofusWallPicto;
                }
                for (int repeatIndex = 0; repeatIndex < dofusWallRepeats.Length; ++repeatIndex)
                {
                    dofusWallRepeats[repeatIndex].sprite = definition.dofusWallRepeat;
                }

                // Every left separator receives the single sideSeparatorLeft sprite, and every
                // right separator receives sideSeparatorRight.
                foreach (TintedSpriteRenderer sideSeparator in sideSeparatorLeft)
                {
                    sideSeparator.sprite = definition.sideSeparatorLeft;
                }

                foreach (TintedSpriteRenderer sideSeparator in sideSeparatorRight)
                {
                    sideSeparator.sprite = definition.sideSeparatorRight;
                }

                foreach (TintedSpriteRenderer card in cardPoolDeck)
                {
                    card.sprite = definition.cardPoolDeck;
                }

                foreach (TintedSpriteRenderer card in cardPoolDeckFront)
                {
                    card.sprite = definition.cardPoolDeckFront;
                }
			}

		}


	}


    /// <summary>
    /// Sprite assets for this environment, set in the editor and read by
    /// SpriteReferences.Initialize and GetDofus.
    /// </summary>
    public Sprite cardPoolDeck;
    public Sprite cardPoolDeckBaseBack;
    public Sprite cardPoolDeckBaseFront;

    public Sprite cardPoolDeckFront;

    public Sprite cardPoolEnd;
    public Sprite cardPoolStart;
    public Sprite cardPoolStartShadow;
    public Sprite cardPoolTrophy;
    public Sprite cardPoolTrophyBase;

    /// <summary>
    /// Space only adds a 10-pixel gap in the inspector and has no effect at runtime.
    /// </summary>
    [Space(10)]
    public Sprite cell;
    public Sprite cellSpawn;
    public Sprite cellSpawnIndicator;
    public Sprite cellSpawnIndicatorBonus;

    [Space(10)]
    public Sprite dofusCardinalRed;
    public Sprite dofusEbony;
    public Sprite dofusEmerald;
    public Sprite dofusFake;
    public Sprite dofusHidden;
    public Sprite dofusIvory;
    public Sprite dofusLifeAllyBackground;
    public Sprite dofusLifeAllySquare;
    public Sprite dofusLifeOpponentBackground;
    public Sprite dofusLifeOpponentSquare;
    public Sprite dofusOchre;
    public Sprite dofusShadow;
    public Sprite dofusShellPlayer;
    public Sprite dofusTurquoise;

    [Space(10)]
    public Sprite dofusWallBase;
    public Sprite dofusWallEnd;
    public Sprite dofusWallPicto;
    public Sprite dofusWallRepeat;
    public Sprite dofusWallStart;

    public Sprite sideSeparatorLeft;
    public Sprite sideSeparatorRight;

    /// <summary>
    /// Return the dofus sprite matching the given data
    /// </summary>
    internal Sprite GetDofus(com.pelnerix.omg.data.DofusType type, bool visible)
    {
        // Visibility is checked first, so a hidden dofus always uses dofusHidden whatever its
        // type.
        if (!visible)
        {
            return dofusHidden;
        }
        else
        {
            switch (type)
            {
                case com.pelnerix.omg.data.DofusType.Fake:
                    return dofusFake;
                case com.pelnerix.omg.data.DofusType.Ebony:
                    return dofusEbony;
                case com.pelnerix.omg.data.DofusType.Emerald:
                    return dofusEmerald;
                case com.pelnerix.omg.data.DofusType.Ivory:
                    return dofusIvory;
                case com.pelnerix.omg.data.DofusType.Ochre:
                    return dofusOchre;
                case com.pelnerix.omg.data.DofusType.CardinalRed:
                    return dofusCardinalRed;
                case com.pelnerix.omg.data.DofusType.Turquoise:
                    return dofusTurquoise;
                // Any type without a case, including values added to the enum later, gets null,
                // which the caller must handle.
                default:
                    return null;
            }
        }
    }
}
