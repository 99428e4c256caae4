/*
 * Asks the audio manager to update the parameter described by its target; does nothing if either
 * the manager or the target is missing.
 */
using UnityEngine;

namespace Pelnerix.OMG.Audio
{
    public class AudioEventParameter : AbstractAudioEvent
    {
        [SerializeField]
        protected AudioParameterTarget m_parameterTarget;

        public override void Play()
        {
            var audioManager = global::OmgMain.AudioManager;

            if (!ReferenceEquals(null, audioManager) && !ReferenceEquals(null, m_parameterTarget))
                audioManager.UpdateParameterValue(m_parameterTarget);
        }
    }
}
