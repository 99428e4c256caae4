/*
 * Deactivates its own game object when Start runs, so it ends up hidden.
 */
using UnityEngine;


public class DisableOnStart : MonoBehaviour
{
    private void Start()
    {
        gameObject.SetActive(false);
    }
}
