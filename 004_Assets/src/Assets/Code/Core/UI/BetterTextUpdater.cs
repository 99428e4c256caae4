/*
 * Forwards Unity's LateUpdate to BetterTextManager once per frame.
 */
using UnityEngine;

namespace Assets.Code.Core.UI
{
    public class BetterTextUpdater : MonoBehaviour
    {
        private void LateUpdate()
        {
            BetterTextManager.LateUpdate();
        }
    }
}
