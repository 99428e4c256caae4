using System;
using UnityEngine;

namespace Pelnerix.OMG.Audio
{
    /// <summary>
    /// Music defines a in-game music track.
    /// </summary>
    [Serializable]
    public class Music
    {
        /// <summary>
        /// Name of the state machine behaviour that will be used to select this music.
        /// </summary>
        public string stateBehaviourName;

        /// <summary>
        /// Name of the music, used internally.
        /// </summary>
        public string name;

        /// <summary>
        /// Target values for the music parameters.
        /// </summary>
        public AudioParameterTarget[] paramaterTargets = new AudioParameterTarget[0];
    }

    /// <summary>
    /// MusicDefinition defines in-game musics and ambience
    /// that can be played in a music bank.
    /// </summary>
    [Serializable]
    public class MusicDefinition
    {
        /// <summary>
        /// Name of the music, used internally.
        /// </summary>
        public string name;

        /// <summary>
        /// If true, the music and ambience are selected by the value of <see cref="parameter"/>.
        /// </summary>
        public bool dynamic;

        /// <summary>
        /// A parameter to select the music maybe.
        /// If <see cref="dynamic"/> set to false ignores this field.
        /// </summary>
        public AudioParameterLink parameter;

        /// <summary>
        /// Parallel to musics and ambiences: values[i] selects musics[i] and ambiences[i], so the
        /// three arrays must be kept the same length when dynamic is true.
        /// </summary>
        public float[] values = new float[0];

        public FMODAsset[] musics = new FMODAsset[1];

        public FMODAsset[] ambiences = new FMODAsset[1];


        /// <summary>
        /// When dynamic, both outputs stay null if no entry in values exactly equals the parameter
        /// value, because floats are compared with ==. When not dynamic, element 0 of each array is
        /// used, and an empty array throws.
        /// </summary>
        public void GetAssets(AudioManager manager, out FMODAsset music, out FMODAsset ambience)
        {
            if (dynamic)
            {
                music = null;
                ambience = null;

                float value = manager.GetParameterValue(parameter);

                for (int i = 0; i < values.Length; ++i)
                {
                    if (value == values[i])
                    {
                        music = musics[i];
                        ambience = ambiences[i];
                        break;
                    }
                }
            }
            else
            {
                music = musics[0];
                ambience = ambiences[0];
            }
        }
    }
}
