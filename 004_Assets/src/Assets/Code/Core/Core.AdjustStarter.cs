/*
 * Configures the Adjust component on this object once server URLs are known: Production
 * environment for the prod profile, Sandbox otherwise, with automatic start. It then disables
 * itself, clones the whole object with those settings, and destroys both the clone and the
 * original.
 */
using System;
using Assets.Code.Core;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Code.Core
{
    public class AdjustStarter : MonoBehaviour
    {
        private void Start()
        {
            GameSingleton.OnServerUrlsLoaded += Initialize;
        }

        private void Initialize()
        {
            GameSingleton.OnServerUrlsLoaded -= Initialize;
            var adjust = GetComponent<com.adjust.sdk.Adjust>();
            adjust.environment = GameSingleton.CurrentServerInfo.Urls.ServerProfile == BuildProfile.prod
                ? com.adjust.sdk.AdjustEnvironment.Production
                : com.adjust.sdk.AdjustEnvironment.Sandbox;

            adjust.startManually = false;
            enabled = false;

            var clone = Object.Instantiate(this);
            clone.name = name;
            Object.Destroy(clone);
            Object.Destroy(gameObject);
        }
    }
}
