/*
 * Plays a sound when a card moves into or out of a card location. PlaySound picks one of two
 * location-keyed tables by direction, looks up the asset for the location, and plays it through
 * the game's audio manager when both the asset and the manager are present.
 */
using Pelnerix.OMG.Audio;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using System;
using System.Collections.Generic;
using UnityEngine;

public class CardAnimationAudio : MonoBehaviour
{
    [Serializable]
    public class CardAudioDictionnary : SerializableEnumDictionaryClass<CardLocation, CardAudioComparer, FMODAsset>
    {
    }

    [SerializeField, HideInInspector]
    protected CardAudioDictionnary m_inAudioSound = new CardAudioDictionnary();

    [SerializeField, HideInInspector]
    protected CardAudioDictionnary m_outAudioSound = new CardAudioDictionnary();

    /// <summary>
    /// Stays silent when the lookup returns null, so a location with no sound configured plays
    /// nothing.
    /// </summary>
    public void PlaySound(CardLocation location, bool isIn)
    {
        FMODAsset inAudio = getSound(location, isIn);

        if (inAudio != null)
        {
            Play(inAudio);
        }
    }

    private void Play(FMODAsset asset)
    {
        AudioManager audio = OmgMain.AudioManager;
        // ReferenceEquals tests the reference itself, ignoring any overloaded == the manager type
        // may define.
        if (!ReferenceEquals(null, audio))
        {
            audio.PlayAsset(asset, null, true);
        }
    }

    private FMODAsset getSound(CardLocation location, bool isIn)
    {
        if (isIn)
        {
            return m_inAudioSound.Get(location);
        }
        else
        {
            return m_outAudioSound.Get(location);
        }
    }

    /// <summary>
    /// Compares locations by enum value and hashes each by its integer value. It is used as the
    /// comparer type of the tables above.
    /// </summary>
    public class CardAudioComparer : IEqualityComparer<CardLocation>
    {
        public bool Equals(CardLocation x, CardLocation y)
        {
            return x == y;
        }
        public int GetHashCode(CardLocation obj)
        {
            return (int) obj;
        }
    }
}
