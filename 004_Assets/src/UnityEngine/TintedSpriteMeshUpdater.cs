/*
 * Runs the mesh manager's batched updates after every frame's Update calls.
 */
using UnityEngine;

namespace UnityEngine
{
    public class TintedSpriteMeshUpdater : MonoBehaviour
    {
        void LateUpdate()
        {
            TintedSpriteMeshManager.ApplyPendingChanges();
        }
    }
}
