/*
 * Base for UI sound components: PlaySound forwards an asset, this transform and the registration
 * flag to AudioEventUI.PlayUISound.
 */
using Pelnerix.OMG.Audio;
using UnityEngine;
using UnityEngine.UI;

public abstract class AudioEventUISelectable : MonoBehaviour
{
    [SerializeField]
    protected bool m_registerParameters = false;

    protected void PlaySound(FMODAsset asset)
    {
        AudioEventUI.PlayUISound(asset, transform, m_registerParameters);
    }
}
