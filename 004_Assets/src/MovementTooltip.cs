/*
 * Previews a straight horizontal move as a row of fading sprites on board cells, with an optional
 * looping sound. Create clears the previous preview and picks a direction. It then places start,
 * path or waypoint, and end sprites through AddToBoard, which reuses renderers from a fixed pool
 * indexed by m_objectCount. Clear fades or hides the used renderers and resets the count so the
 * pool refills from slot zero. Release destroys the pool.
 */
using System;
using Pelnerix.OMG.Audio;
using UnityEngine;

public class MovementTooltip
{
    public Action OnClear;

    protected int m_objectCount;
    /// <summary>
    /// Pool of renderers reused across previews; slots fill in order and keep their objects after
    /// Clear.
    /// </summary>
    protected SpriteRenderer[] m_objects = new SpriteRenderer[8];
    protected AudioEventLoop m_audioEventLoop;
    protected MovementTooltipDefinition m_currentDefinition;

    public void Create(MovementTooltipDefinition definition, Coords startCoords, FightSide side, int movementPoints, bool untilDofus = true)
    {
        // With no movement, any shown preview fades out and nothing new is placed.
        if (movementPoints <= 0)
        {
            Clear();
            return;
        }

        // Instant clear cancels pending fades and resets the count, so pooled objects can be
        // reused at once from slot zero.
        Clear(false);
        OmgMain.Playground.Board.ShowMovementTooltip(startCoords, side, movementPoints);

        m_currentDefinition = definition;

        int end;
        int count;
        int direction;

        // Parsed as (side == Allied) == !reversed: allies move toward higher x unless the world is
        // reversed, and enemies move the opposite way.
        if (side == FightSide.Allied == !IsoWorld.reversed)
        {
            // Example: allies from x=3 with 2 points give end 8 and count 5 when untilDofus is
            // set, otherwise end 5 and count 2.
            end = untilDofus ? 8 : startCoords.x + movementPoints;
            count = end - startCoords.x;
            direction = 1;
        }
        else
        {
            end = untilDofus ? 1 : startCoords.x - movementPoints;
            count = startCoords.x - end;
            direction = -1;
        }

        if (count > 0)
        {
            AddToBoard("movement_tooltip_start", definition.start, startCoords);

            for (int i = 1; i < count; ++i)
            {
                var coords = new Coords(startCoords.x + (i * direction), startCoords.y);
                // In the first example, x=5 and x=7 get waypoints, x=4 and x=6 get path sprites,
                // and x=8 gets the end sprite after the loop.
                if (i % movementPoints == 0)
                {
                    AddToBoard("movement_tooltip_waypoint", definition.waypoint, coords);
                }
                else
                {
                    AddToBoard("movement_tooltip_path", definition.path, coords);
                }
            }

            var coordsEnd = new Coords(startCoords.x + (count * direction), startCoords.y);
            AddToBoard("movement_tooltip_end", definition.end, coordsEnd);

            FMODAsset audioAsset = definition.audioAsset;
            // The loop component comes from the first object AddToBoard creates; it is initialized
            // even without an asset but plays only when one is set.
            this.m_audioEventLoop.Initialize(audioAsset, false, false, FMOD.Studio.STOP_MODE.ALLOWFADEOUT);

            if (null != audioAsset)
            {
                this.m_audioEventLoop.Play();
            }
        }
    }

    protected void AddToBoard(string name, Sprite sprite, Coords coords)
    {
        var boardCell = OmgMain.Playground.Board.GetBoardCell(coords);
        if (null == boardCell)
        {
            Debug.LogWarning("MovementTooltip: Could not find board cell at coords " + coords + ".");
            return;
        }

        // A missing cell returns before this point, so the slot count advances only for placed
        // sprites; an empty slot gets a new object, and a used one is reactivated.
        SpriteRenderer spriteRenderer = m_objects[m_objectCount];
        GameObject go;
        if (null == spriteRenderer)
        {
            go = new GameObject(name, typeof(SpriteRenderer));
            spriteRenderer = go.GetComponent<SpriteRenderer>();
            spriteRenderer.transform.localPosition = new Vector3(0.0f, 0.0f, m_currentDefinition.zOffset);

            if (null == m_audioEventLoop)
            {
                m_audioEventLoop = go.AddComponent<AudioEventLoop>();
            }

            m_objects[m_objectCount] = spriteRenderer;
        }
        else
        {
            go = spriteRenderer.gameObject;
            go.SetActive(true);
        }

        spriteRenderer.sprite = sprite;
        spriteRenderer.transform.SetParent(boardCell.transform, false);

        var transparentColor = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        spriteRenderer.color = transparentColor;

        LeanTween.cancel(go);
        // Each sprite fades in from transparent white after a delay set by its slot index, so with
        // the default 0.1/3 delay the fifth sprite starts about 0.13 s late.
        LeanTween.value(go,
            (color) => spriteRenderer.color = color,
            transparentColor, Color.white,
            m_currentDefinition.alphaTweenDuration)
        .setDelay(m_objectCount * m_currentDefinition.alphaTweenDelay);

        ++m_objectCount;
    }

    public void Clear(bool tween = true)
    {
        if (null != OnClear)
        {
            OnClear.Invoke();
            OnClear = null;
        }

        OmgMain.Playground.Board.HideMovementTooltip();

        int alphaTweenDelayCount = 0;
        // Fades run from the last placed sprite back to the first, each delayed one step more than
        // the one before.
        for (int i = m_objectCount - 1; i >= 0; --i)
        {
            var spriteRenderer = m_objects[i];
            var go = spriteRenderer.gameObject;

            LeanTween.cancel(go);

            if (tween)
            {
                var transparentColor = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                LeanTween.value(go,
                    (color) => spriteRenderer.color = color,
                    spriteRenderer.color, transparentColor,
                    m_currentDefinition.alphaTweenDuration)
                .setDelay(alphaTweenDelayCount * m_currentDefinition.alphaTweenDelay)
                .setOnComplete(() => OnFadeOutComplete(go));
            }
            else
            {
                go.SetActive(false);
            }

            ++alphaTweenDelayCount;
        }

        // The next Create writes over the slots from zero again.
        m_objectCount = 0;
        if (null != m_audioEventLoop)
        {
            m_audioEventLoop.Stop();
        }
    }

    protected void OnFadeOutComplete(GameObject go)
    {
        if (null != go)
        {
            go.SetActive(false);
        }
    }

    /// <summary>
    /// Destroys every pooled object, including the one carrying the audio loop, so that reference
    /// is dropped too.
    /// </summary>
    public void Release()
    {
        for (int i = 0, icount = m_objects.Length; i < icount; ++i)
        {
            var spriteRenderer = m_objects[i];
            if (null != spriteRenderer)
            {
                var go = spriteRenderer.gameObject;
                LeanTween.cancel(go);
                UnityEngine.Object.Destroy(go);
            }
        }

        m_objectCount = 0;
        m_audioEventLoop = null;
    }
}
