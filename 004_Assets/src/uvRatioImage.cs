/*
 * Forces its required Image to simple drawing without preserved aspect, and stores the sprite
 * rect's width-to-height ratio when it wakes.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
[ExecuteInEditMode]
public class uvRatioImage : BaseMeshEffect
{
    protected Image m_image;
    protected float m_ratio = 1;

    // Use this for initialization
    protected override void Awake()
    {
        m_image = GetComponent<Image>();
        m_image.type = Image.Type.Simple;
        m_image.preserveAspect = false;

        // A 200 by 100 rect gives a ratio of 2.
        m_ratio = m_image.sprite.rect.width / m_image.sprite.rect.height;

        if (m_image.sprite.packed == true)
        {
            Debug.LogWarning("Packed sprite are not handled");
        }
    }

    public override void ModifyMesh(VertexHelper vh)
    {
        // Inactive effects leave the vertex helper untouched.
        if (!IsActive())
        {
            return;
        }
    }
}
