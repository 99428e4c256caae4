using System;
using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// Reads a text file of the StreamingAssets folder.
/// </summary>
public static class StreamingAssets
{
    /// <summary>
    /// Coroutine: passes the file's text to onRead; a missing file is logged and gives an empty
    /// text.
    /// </summary>
    public static IEnumerator Read(string fileName, Action<string> onRead)
    {
        string path = Path.Combine(Application.streamingAssetsPath, fileName);
        string text = string.Empty;
        try
        {
            text = File.ReadAllText(path);
        }
        catch (Exception e)
        {
            Debug.LogErrorFormat("[StreamingAssets] Cannot read '{0}': {1}", path, e.Message);
        }
        onRead(text);
        yield break;
    }
}
