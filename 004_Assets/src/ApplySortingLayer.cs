/*
 * Edit-mode component that serializes a sorting layer ID and a sorting order, each with its own
 * apply flag.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ApplySortingLayer : MonoBehaviour
{
    [SerializeField]
    private bool m_applySortingLayer;

    [SerializeField]
    private int m_sortingLayerID;

    [SerializeField]
    private bool m_applySortingOrder;

    [SerializeField]
    private int m_sortingOrder;
}
