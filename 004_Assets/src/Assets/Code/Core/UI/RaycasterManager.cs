using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Assets.Code.Core.UI
{
    /// <summary>
    /// Casts the pointer's current position through the event system's raycasters.
    /// </summary>
    public class RaycasterManager
    {
        private static readonly RaycasterManager s_instance = new RaycasterManager();
        private readonly List<RaycastResult> m_results = new List<RaycastResult>();

        public static RaycasterManager Instance
        {
            get { return s_instance; }
        }

        /// <summary>
        /// Everything under the mouse, nearest first; empty without an event system.
        /// </summary>
        public List<RaycastResult> RaycastAll()
        {
            m_results.Clear();
            if (EventSystem.current != null)
            {
                var pointer = new PointerEventData(EventSystem.current) { position = Input.mousePosition };
                EventSystem.current.RaycastAll(pointer, m_results);
            }
            return m_results;
        }
    }
}
