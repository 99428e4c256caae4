using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

///<summary>
/// Callback for chest animation event
///</summary>
public class DungeonRewardChestAnimCallback: MonoBehaviour
{
    public System.Action OnShowRewardAnimEvent;

    private void OnShowReward()
    {
        OnShowRewardAnimEvent.SafeInvoke();
    }
}
