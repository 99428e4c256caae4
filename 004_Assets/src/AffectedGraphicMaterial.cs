using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Marks a Graphic that takes a shared effect material (e.g. the locked look of a dungeon room);
/// ResetMaterial gives it back the material it had.
/// </summary>
[RequireComponent(typeof(Graphic))]
public class AffectedGraphicMaterial : MonoBehaviour
{
    private Graphic m_graphic;
    private Material m_originalMaterial;
    private bool m_saved;

    private Graphic Graphic
    {
        get
        {
            if (m_graphic == null)
            {
                m_graphic = GetComponent<Graphic>();
            }
            return m_graphic;
        }
    }

    public void Apply(Material material)
    {
        if (!m_saved)
        {
            m_originalMaterial = Graphic.material;
            m_saved = true;
        }
        Graphic.material = material;
    }

    public void ResetMaterial()
    {
        if (m_saved)
        {
            Graphic.material = m_originalMaterial;
        }
    }
}
