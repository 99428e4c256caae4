/*
 * Editor-set look and sound of a background environment: its view, transition color, board color
 * modifier and audio bank name, all exposed read-only.
 */
using com.pelnerix.omg.data;
using UnityEngine;

public class EnvironmentBackgroundDefinition : ScriptableObject
{
    public const string DEFAULT = "Amakna";

    [SerializeField] protected BackgroundView m_backgroundView;
    [SerializeField] protected Color          m_backgroundTransitionColor;
    [SerializeField] protected string         m_audioBankName;
    /// <summary>
    /// Defaults to white, so an asset that never sets it still returns a defined color.
    /// </summary>
    [SerializeField] protected Color          m_boardColorModifier = Color.white;

    public BackgroundView BackgroundView
    {
        get { return m_backgroundView; }
    }

    public Color BoardColorModifier
    {
        get { return m_boardColorModifier; }
    }

    public Color BackgroundTransitionColor
    {
        get { return m_backgroundTransitionColor; }
    }

    public string AudioBankName
    {
        get { return m_audioBankName; }
    }
}
