/*
 * Waits frame by frame for the game singleton to initialize, runs the dungeon intro's Init to
 * completion, then starts the intro.
 */
using System.Collections;
using com.pelnerix.omg.data;
using UnityEngine;


public class DungeonIntroSimulator : MonoBehaviour
{
    [SerializeField]
    private DungeonIntro m_dungeonIntro;

    private IEnumerator Start()
    {
        while (!GameSingleton.IsInitialized)
        {
            yield return null;
        }

        yield return m_dungeonIntro.Init();
        m_dungeonIntro.StartIntro();
    }
}
