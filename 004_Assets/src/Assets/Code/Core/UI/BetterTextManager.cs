/*
 * Keeps the list of enabled pixel-snapping BetterText instances. Once per frame, driven by a
 * hidden persistent updater object created at load, it marks the vertices dirty of every instance
 * whose transform moved.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Code.Core.UI
{
    public static class BetterTextManager
    {
        [RuntimeInitializeOnLoadMethod]
        private static void CreateGameObject()
        {
            GameObject o = new GameObject(c_gameObjectName);
            o.AddComponent<BetterTextUpdater>();

            o.hideFlags = HideFlags.HideAndDontSave;

            Object.DontDestroyOnLoad(o);
        }

        public static void LateUpdate()
        {
            int count = m_instances.Count;
            for (int i = 0; i < count; ++i)
            {
                BetterText t = m_instances[i];

                // Clearing hasChanged here means each later frame reacts only to new movement;
                // other code reading this flag will see it already reset.
                if (t.transform.hasChanged)
                {
                    t.SetVerticesDirty();
                    t.transform.hasChanged = false;
                }
            }
        }

        public static void Register(BetterText instance)
        {
            m_instances.Add(instance);
        }

        public static void Unregister(BetterText instance)
        {
            m_instances.Remove(instance);
        }

        private static List<BetterText> m_instances = new List<BetterText>(32);

        private const string c_gameObjectName = "TintedSpriteMeshUpdater";
    }
}
