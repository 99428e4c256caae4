/*
 * Gives each child renderer its own copies of the materials that expose a `_ColorModifier` shader
 * property, then pushes one color and one intensity value into every copy. `UpdateMaterialList`
 * builds the copies and stores them in `m_materials`, and `UpdateMaterials` reads that array, so
 * the list has to be built first. The property setters refresh the materials only when a value
 * actually changes. Animation updates go through `OnDidApplyAnimationProperties` instead, which
 * refreshes only once the list exists.
 */
using UnityEngine.Rendering;
using System.Collections.Generic;
using UnityEngine;


[ExecuteInEditMode]
public class BackgroundView : MonoBehaviour
{
    #region Shader properties

    /// <summary>
    /// Shader property IDs, filled once by `InitShaderIds` so that each set call uses an int lookup
    /// instead of a string.
    /// </summary>
    private static int _ColorModifier;
    private static int _ShaderIntensity;

    #endregion

    /// <summary>
    /// Holds only the cloned materials, one per distinct source material, and not the materials
    /// that were left shared.
    /// </summary>
    protected Material[] m_materials;
    [SerializeField]
    protected Color m_colorModifier = Color.white;
    [SerializeField, Range(0f, 1f)]
    protected float m_shaderIntensity = 1f;


    public Color ColorModifier
    {
        get { return m_colorModifier; }
        set
        {
            if (value != m_colorModifier)
            {
                m_colorModifier = value;
                UpdateMaterials();
            }
        }
    }

    public float ShaderIntensity
    {
        get { return m_shaderIntensity; }
        set
        {
            if (value != m_shaderIntensity)
            {
                m_shaderIntensity = value;
                UpdateMaterials();
            }
        }
    }

    [RuntimeInitializeOnLoadMethod]
    private static void InitShaderIds()
    {
        _ColorModifier = Shader.PropertyToID("_ColorModifier");
        _ShaderIntensity = Shader.PropertyToID("_ShaderIntensity");
    }

    /// <summary>
    /// Unity calls this after an animation has written the serialized fields directly, which skips
    /// the property setters. That is why the materials are pushed again here.
    /// </summary>
    protected void OnDidApplyAnimationProperties()
    {
        if (null != m_materials)
            UpdateMaterials();
    }

    public void UpdateMaterialList()
    {
        // The `true` argument also collects renderers on inactive children.
        Renderer[] renderers = GetComponentsInChildren<Renderer>(true);
        int length = renderers.Length;

        List<Material> materialList = new List<Material>(length);
        // Maps each original material to its clone. For example, three renderers sharing material
        // A produce one clone and one list entry.
        Dictionary<Material, Material> materialDictionary = new Dictionary<Material, Material>();
        for (int i = 0; i < length; ++i)
        {
            Renderer renderer = renderers[i];
            Material[] sharedMaterials = renderer.sharedMaterials;
            int materialCount = sharedMaterials.Length;
            Material[] newMaterials = new Material[materialCount];

            for (int j = 0; j < materialCount; ++j)
            {
                Material material = sharedMaterials[j];
                if (null != material)
                {
                    Material newMaterial;
                    if (materialDictionary.TryGetValue(material, out newMaterial))
                    {
                        newMaterials[j] = newMaterial;
                        continue;
                    }

                    // Only materials that have the color property are cloned. Null slots and all
                    // other materials fall through and are kept as they are.
                    if (material.HasProperty(_ColorModifier))
                    {
                        newMaterial = new Material(material);
                        newMaterials[j] = newMaterial;
                        materialList.Add(newMaterial);
                        materialDictionary.Add(material, newMaterial);
                        continue;
                    }
                }

                newMaterials[j] = material;
            }

            // `sharedMaterials` hands back a copy of the array, so the edited array has to be
            // assigned back for the swap to take effect.
            renderer.sharedMaterials = newMaterials;
        }
        m_materials = materialList.ToArray();
    }

    public void UpdateMaterials()
    {
        int length = m_materials.Length;
        if (length > 0)
        {
            for (int i = 0; i < length; ++i)
            {
                Material material = m_materials[i];
                // Skips slots that are null, including destroyed materials, which Unity compares
                // equal to null.
                if (null == material)
                    continue;
                material.SetColor(_ColorModifier, m_colorModifier);
                material.SetFloat(_ShaderIntensity, m_shaderIntensity);
            }
        }

    }
}
