/*
 * Exposes a serialized arrow prefab to other code through a read-only property.
 */
using UnityEngine;

public class FX_FlecheImmolation : MonoBehaviour
{
    [SerializeField]
    protected FX_FlecheImmolation_Arrow m_arrowPrefab;

    public FX_FlecheImmolation_Arrow arrowPrefab
    {
        get { return m_arrowPrefab; }
    }
}
