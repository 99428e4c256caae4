/// <summary>
/// Root component of a screen prefab that holds its UI lower in the hierarchy (the tutorial
/// screens); the state looks the screen up under it.
/// </summary>
public class ViewBehaviour : MonoBehaviourUI
{
}
