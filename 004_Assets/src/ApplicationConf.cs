using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Pelnerix.Framework.Helpers;
using UnityEngine;

public class ApplicationConf
{
    #region Constructor

    /// <summary>
    /// Create a default configuration
    /// </summary>
    private ApplicationConf(string text)
    {
        UseChat = true;
        LogServerMessage = false;
        LogChatMessage = false;

        // Defaults are set first so keys missing from the file keep them.
        FromProperties(text);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Url used in all the game to download video ( deck page, replay, ... )
    /// </summary>
    public string VideoUrl { get; private set; }

    /// <summary>
    /// Used to create an empty Chat system
    /// </summary>
    public bool UseChat { get; private set; }

    public bool LogServerMessage { get; private set; }

    public bool LogChatMessage { get; private set; }

    #endregion

    #region Internal

    void FromProperties(string text)
    {
        var textReader = new StringReader(text);
        string line;
        while ((line = textReader.ReadLine()) != null)
        {
            // Lines without a known key are ignored; a failing line is logged and parsing goes on
            // with the next one.
            if (String.IsNullOrEmpty(line))
                continue;
            
            try
            {
                var splits = line.Split('=');
                string key = splits[0].Trim();
                switch (key)
                {
                    case "videoURL":
                        VideoUrl = ProcessValue(splits);
                        break;
                    case "chat":
                        // Unparsable values fall back to true, including for the two log flags,
                        // whose built-in default is false.
                        UseChat = ProcessBoolValue(splits, true);
                        break;
                    case "logServerMessage":
                        LogServerMessage = ProcessBoolValue(splits, true);
                        break;
                    case "logChatMessage":
                        LogChatMessage = ProcessBoolValue(splits, true);
                        break;
                }
            }
            catch (Exception ex)
            {
                Debug.LogError("Problem parsing line: " + line + "\ncause: " + ex);
            }
        }
    }

    /// <summary>
    /// The value is everything after the first '='; a line with no '=' throws and gets logged by
    /// the caller.
    /// </summary>
    private static string ProcessValue(string[] splits)
    {
        //Concat the rest of the splits, in case there were another '=' found in the url
        return String.Join("=", splits, 1, splits.Length - 1).Trim();
    }

    private static bool ProcessBoolValue(string[] splits, bool defaultValue)
    {
        bool value = false;
        if (Boolean.TryParse(ProcessValue(splits), out value))
        {
            return value;
        }
        return defaultValue;
    }

    #endregion

    #region Set Up

    /// <summary>
    /// Load and read the configuration file to create an ApplicationConf
    /// </summary>
    public static IEnumerator ReadFromConfigFile(Action<ApplicationConf> onComplete)
    {
        // The configuration is built only inside the read callback, so onComplete runs after the
        // coroutine has read the file.
        return StreamingAssets.Read("application.conf", data =>
            {
                ApplicationConf conf = new ApplicationConf(data);
                onComplete(conf);
            });
    }

    #endregion
}
