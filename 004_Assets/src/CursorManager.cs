using UnityEngine;

/// <summary>
/// Shows or hides the mouse cursor; HasInstance is false until one exists in the scene.
/// </summary>
public class CursorManager : MonoBehaviour
{
    private static CursorManager s_instance;

    public static bool HasInstance
    {
        get { return s_instance != null; }
    }

    public static CursorManager Instance
    {
        get { return s_instance; }
    }

    public bool IsEnabled()
    {
        return Cursor.visible;
    }

    public void Enable()
    {
        Cursor.visible = true;
    }

    public void Disable()
    {
        Cursor.visible = false;
    }

    protected void Awake()
    {
        s_instance = this;
    }

    protected void OnDestroy()
    {
        if (s_instance == this)
        {
            s_instance = null;
        }
    }
}
