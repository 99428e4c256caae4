/*
 * Shows exactly nbElement of its elements and treats negative counts as zero. When more are
 * needed, it clones the first element and keeps the clones for reuse. Elements beyond the count
 * are hidden.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SeparatorLayout : MonoBehaviour {
    [SerializeField]
    private List<GameObject> m_elements;

    public void setNbElement(int nbElement) {
        if (nbElement < 0) {
            nbElement = 0;
        }

        for (int i = 0; i < nbElement; i++) {
            if (i >= m_elements.Count) {
                // Needs at least one serialized element as the template; with worldPositionStays
                // false the clone takes this layout's local space.
                GameObject clone = Instantiate(m_elements[0]);
                clone.transform.SetParent(transform, false);
                m_elements.Add(clone);
            }
            m_elements[i].SetActive(true);
        }

        for (int i = nbElement; i < m_elements.Count; i++) {
            m_elements[i].SetActive(false);
        }
    }
}
