/*
 * Marker component: RendererSortingOverrider leaves out renderers on a GameObject that carries it.
 */
using UnityEngine;

public class RendererSortingOverriderExcluder : MonoBehaviour
{
	void Start () {
	
	}
	
	void Update () {
	
	}
}
