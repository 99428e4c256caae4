/*
 * On Start, finds every child renderer material that has both ground properties and whose
 * detection flag is exactly 1. It writes this object's world position into that material's ground
 * vector.
 */
using UnityEngine;

public class InjectGroundPositionInChildren : MonoBehaviour
{
    private static class Properties
    {
        public static string groundDetection = "_GroundDetection";
        public static string groundHeight = "_GroundPos";
    }

    private Renderer[] m_renderers;
    private Vector3 m_groundPos;

    void Start ()
    {
        m_groundPos = transform.position;
        m_renderers = GetComponentsInChildren<Renderer>();
        for(int i=0; i < m_renderers.Length;++i)
        {
            // Reading materials gives per-renderer instances, so these writes affect only this
            // hierarchy and not the shared asset.
            foreach (var mat in m_renderers[i].materials)
            {
                if (mat.HasProperty(Properties.groundDetection) && mat.HasProperty(Properties.groundHeight) && FloatToBool(mat.GetFloat(Properties.groundDetection)))
                {
                    mat.SetVector(Properties.groundHeight, new Vector4(m_groundPos.x, m_groundPos.y, m_groundPos.z, 0));
                }
            }
        }
    }

    private static bool FloatToBool(float value)
    {
        // Only exactly 1 counts as true; 0.5 or 0.999 reads as false.
        return value == 1;
    }
}
