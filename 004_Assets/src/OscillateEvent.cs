/*
 * Calls StartOscillate on every OscillateObject on this object or its children, restarting them
 * all with one call.
 */
using UnityEngine;

using Assets.Code.Core.Extensions;

public class OscillateEvent : MonoBehaviour 
{
	public void StartOscillate()
    {
        GetComponentsInChildren<OscillateObject>().ForEach(o => o.StartOscillate());
    }
}
