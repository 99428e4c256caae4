/*
 * Harness for trying emote prefabs. Start waits until the audio manager exists and is initialized,
 * then loads the God sound banks. Each Click replaces the instance when IndexPrefab has changed,
 * initializes it with the Emote animation name, and starts its animation unless it is already
 * playing.
 */
using System.Collections;
using Pelnerix.OMG.Audio;
using UnityEngine;

public class EmoteSceneTest : MonoBehaviour
{
    public GameObject[] PrefabEmotes;
    public int IndexPrefab;
    public string Emote = "EMOTE_1";
    /// <summary>
    /// -1 marks that no prefab has been instantiated, so the first Click always creates one.
    /// </summary>
    private int m_emoteIndex = -1;
    private Emote m_emote;

    private IEnumerator Start()
    {
        AudioManager audioManager = OmgMain.AudioManager;
        while (null == audioManager || !audioManager.initialized)
        {
            yield return null;
            audioManager = OmgMain.AudioManager;
        }

        AudioManager.AsyncBankLoadOperation loadGodBankOp = audioManager.LoadBanks(Pelnerix.OMG.Audio.AudioConfiguration.Category.God);
        yield return loadGodBankOp;
    }
    
    public void Click()
    {
        if (IndexPrefab != m_emoteIndex)
        {
            if (null != m_emote)
            {
                // The old instance is destroyed before the index check, so an invalid new index
                // leaves no emote to play.
                Destroy(m_emote.gameObject);
            }

            if (IndexPrefab < 0 || IndexPrefab >= PrefabEmotes.Length)
            {
                Debug.LogError("Invalid IndexPrefab.");
                return;
            }
            
            GameObject emotePrefab = PrefabEmotes[IndexPrefab];
            if (null != emotePrefab)
            {
                GameObject emoteGO = (GameObject)Instantiate(emotePrefab, transform);
                // Kept hidden until PlayEmoteAnimation activates it.
                emoteGO.SetActive(false);
                
                m_emote = emoteGO.GetComponent<Emote>();
                // The Emote name is applied only when the emote is instantiated, so a later change
                // takes effect only after IndexPrefab changes.
                m_emote.Init(Emote);
                m_emoteIndex = IndexPrefab;
            }
        }

        if (null != m_emote && !m_emote.isPlaying)
        {
            // Runs the coroutine on this component, and the isPlaying check keeps a second run
            // from overlapping the first.
            StartCoroutine(m_emote.PlayEmoteAnimation());
        }
    }
}
