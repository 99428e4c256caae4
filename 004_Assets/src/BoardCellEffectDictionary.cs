/*
 * Holds, as a ScriptableObject asset, named height-animation definitions and one named table of
 * effect parameters for each BoardCellEffect.Type. GetHeightAnimation reads the height-animation
 * table. GetEffectParameters first picks a table by effect type and then looks up the key in it.
 * Both return null rather than throwing when nothing matches. The same key can therefore name
 * different definitions in different tables.
 */
using UnityEngine;

public class BoardCellEffectDictionary
    : ScriptableObject
{
    #region Field

    /// <summary>
    /// Named height animations. They are read only by GetHeightAnimation and are separate from the
    /// per-type effect tables below.
    /// </summary>
    [SerializeField]
    protected HeightAnimationDefinitions m_heightAnimationDefinitions = new HeightAnimationDefinitions();

    /// <summary>
    /// This and each later table pairs with one BoardCellEffect.Type in GetEffectParameters. A key
    /// is only looked up in the table that matches the requested type.
    /// </summary>
    [SerializeField]
    protected CircleEffectDefinitions m_circleEffectDefinitions = new CircleEffectDefinitions();

    [SerializeField]
    protected DiscEffectDefinitions m_discEffectDefinitions = new DiscEffectDefinitions();

    [SerializeField]
    protected RectangleEffectDefinitions m_rectangleEffectDefinitions = new RectangleEffectDefinitions();

    [SerializeField]
    protected AreaEffectDefinitions m_areaEffectDefinitions = new AreaEffectDefinitions();

    [SerializeField]
    protected CrossWaveEffectDefinitions m_crossWaveEffectDefinitions = new CrossWaveEffectDefinitions();

    [SerializeField]
    protected CrossEffectDefinitions m_crossEffectDefinitions = new CrossEffectDefinitions();

    [SerializeField]
    protected ColumnWaveEffectDefinitions m_columnWaveEffectDefinitions = new ColumnWaveEffectDefinitions();

    [SerializeField]
    protected ColumnEffectDefinitions m_columnEffectDefinitions = new ColumnEffectDefinitions();

    [SerializeField]
    protected LineWaveEffectDefinitions m_lineWaveEffectDefinitions = new LineWaveEffectDefinitions();

    [SerializeField]
    protected LineEffectDefinitions m_lineEffectDefinitions = new LineEffectDefinitions();

    #endregion Field

    #region Class

    /// <summary>
    /// One height animation: the target height, an optional sound, a length, and the easing curve
    /// applied over that length.
    /// </summary>
    [System.Serializable]
    public class HeightAnimationDefinition
    {
        #region Field

        public float height = 0;
        public FMODAsset fmodAsset = null;
        public float duration = 1f;
        /// <summary>
        /// The default curve runs from value 0 at time 0 to value 1 at time 1, easing at both ends.
        /// </summary>
        public AnimationCurve curve = AnimationCurve.EaseInOut( 0f, 0f, 1f, 1f );

        #endregion Field
    }

    /// <summary>
    /// A closed, non-generic subclass of the generic dictionary, so the serializer gets a concrete
    /// type to store. Each table below follows the same pattern with its own Parameters type.
    /// </summary>
    [System.Serializable]
    public class HeightAnimationDefinitions
        : SerializableDictionary<string, HeightAnimationDefinition>
    {
    }

    [System.Serializable]
    public class CircleEffectDefinitions
        : SerializableDictionary<string, BoardCellCircleEffect.Parameters>
    {
    }

    [System.Serializable]
    public class DiscEffectDefinitions
        : SerializableDictionary<string, BoardCellDiscEffect.Parameters>
    {
    }

    [System.Serializable]
    public class RectangleEffectDefinitions
        : SerializableDictionary<string, BoardCellRectangleEffect.Parameters>
    {
    }

    [System.Serializable]
    public class AreaEffectDefinitions
        : SerializableDictionary<string, BoardCellAreaEffect.Parameters>
    {
    }

    [System.Serializable]
    public class CrossWaveEffectDefinitions
        : SerializableDictionary<string, BoardCellCrossWaveEffect.Parameters>
    {
    }

    [System.Serializable]
    public class CrossEffectDefinitions
        : SerializableDictionary<string, BoardCellCrossEffect.Parameters>
    {
    }

    [System.Serializable]
    public class ColumnWaveEffectDefinitions
        : SerializableDictionary<string, BoardCellColumnWaveEffect.Parameters>
    {
    }

    [System.Serializable]
    public class ColumnEffectDefinitions
        : SerializableDictionary<string, BoardCellColumnEffect.Parameters>
    {
    }

    [System.Serializable]
    public class LineWaveEffectDefinitions
        : SerializableDictionary<string, BoardCellLineWaveEffect.Parameters>
    {
    }

    [System.Serializable]
    public class LineEffectDefinitions
        : SerializableDictionary<string, BoardCellLineEffect.Parameters>
    {
    }

    #endregion Class

    #region Method

    /// <summary>
    /// Returns null when the key is absent, so callers must check the result before using it.
    /// </summary>
    public HeightAnimationDefinition GetHeightAnimation(string key)
    {
        HeightAnimationDefinition value;

        if (m_heightAnimationDefinitions.TryGetValue(key, out value))
        {
            return value;
        }

        return null;
    }

    /// <summary>
    /// Chooses the table from type, then tries the key there. The result is null when the key is
    /// missing from that table, or when type matches no case, e.g. an int cast to the enum outside
    /// the ten defined values. Each branch returns a subclass Parameters as the base class. This
    /// compiles only because every such Parameters derives from BoardCellEffect.Parameters.
    /// </summary>
    public BoardCellEffect.Parameters GetEffectParameters(string key, BoardCellEffect.Type type)
    {
        switch (type)
        {
            case BoardCellEffect.Type.Circle:
                {
                    BoardCellCircleEffect.Parameters value;

                    if (m_circleEffectDefinitions.TryGetValue(key, out value))
                    {
                        return value;
                    }
                }
                // A failed lookup breaks out of the switch to the shared null return below.
                break;
            case BoardCellEffect.Type.Disc:
                {
                    BoardCellDiscEffect.Parameters value;

                    if (m_discEffectDefinitions.TryGetValue(key, out value))
                    {
                        return value;
                    }
                }
                break;
            case BoardCellEffect.Type.Rectangle:
                {
                    BoardCellRectangleEffect.Parameters value;

                    if (m_rectangleEffectDefinitions.TryGetValue(key, out value))
                    {
                        return value;
                    }
                }
                break;
            case BoardCellEffect.Type.Area:
                {
                    BoardCellAreaEffect.Parameters value;

                    if (m_areaEffectDefinitions.TryGetValue(key, out value))
                    {
                        return value;
                    }
                }
                break;
            case BoardCellEffect.Type.CrossWave:
                {
                    BoardCellCrossWaveEffect.Parameters value;

                    if (m_crossWaveEffectDefinitions.TryGetValue(key, out value))
                    {
                        return value;
                    }
                }
                break;
            case BoardCellEffect.Type.Cross:
                {
                    BoardCellCrossEffect.Parameters value;

                    if (m_crossEffectDefinitions.TryGetValue(key, out value))
                    {
                        return value;
                    }
                }
                break;
            case BoardCellEffect.Type.ColumnWave:
                {
                    BoardCellColumnWaveEffect.Parameters value;

                    if (m_columnWaveEffectDefinitions.TryGetValue(key, out value))
                    {
                        return value;
                    }
                }
                break;
            case BoardCellEffect.Type.Column:
                {
                    BoardCellColumnEffect.Parameters value;

                    if (m_columnEffectDefinitions.TryGetValue(key, out value))
                    {
                        return value;
                    }
                }
                break;
            case BoardCellEffect.Type.LineWave:
                {
                    BoardCellLineWaveEffect.Parameters value;

                    if (m_lineWaveEffectDefinitions.TryGetValue(key, out value))
                    {
                        return value;
                    }
                }
                break;
            case BoardCellEffect.Type.Line:
                {
                    BoardCellLineEffect.Parameters value;

                    if (m_lineEffectDefinitions.TryGetValue(key, out value))
                    {
                        return value;
                    }
                }
                break;
        }

        // Reached on a key miss in the selected table or on an unhandled type.
        return null;
    }

    #endregion Method
}
