/*
 * Marks a transform as the reference pose for one card key location.
 */
using UnityEngine;

public class CardKeyLocationBehaviour : MonoBehaviour
{
    [SerializeField]
    CardKeyLocation m_key;

    public CardKeyLocation Key { get { return m_key; } }
}
