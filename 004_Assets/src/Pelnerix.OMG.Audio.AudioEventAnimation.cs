/*
 * Plays an FMOD asset through the shared audio manager, positioned at this transform unless
 * spatialization removal is set. Nothing happens when no manager exists.
 */
using Pelnerix.OMG.Audio;
using UnityEngine;

public class AudioEventAnimation : MonoBehaviour
{
    [SerializeField]
    protected bool m_removeSpatialization = false;

    public void PlayAudio(FMODAsset asset)
    {
        var audioManager = OmgMain.AudioManager;

        if (ReferenceEquals(null, audioManager))
            return;

        var origin = m_removeSpatialization ? null : transform;
        audioManager.PlayAsset(asset, origin);
    }
}
