/*
 * Holds one on/off flag that is on by default.
 */
using UnityEngine;

public class StandaloneNavigation : MonoBehaviour {
    private bool m_active = true;
    public bool Active { get { return m_active; } set { m_active = value; } }
}
