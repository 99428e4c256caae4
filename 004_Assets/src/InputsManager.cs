using UnityEngine;

/// <summary>
/// The first two screen inputs, read once per frame: touches on a touch screen, else the mouse
/// (left button) as input 0. Instance is null until one exists in the scene.
/// </summary>
public class InputsManager : MonoBehaviour
{
    public class InputScreen
    {
        /// <summary>Held this frame.</summary>
        public bool IsDown { get; private set; }

        /// <summary>Pressed this very frame.</summary>
        public bool OnDown { get; private set; }

        public Vector2 Position { get; private set; }

        /// <summary>Seconds the input has been held.</summary>
        public float PressedTimer { get; private set; }

        internal void Set(bool down, Vector2 position)
        {
            OnDown = down && !IsDown;
            PressedTimer = down ? (OnDown ? 0 : PressedTimer + Time.deltaTime) : 0;
            IsDown = down;
            if (down)
            {
                Position = position;
            }
        }
    }

    public static InputsManager Instance { get; private set; }

    public InputScreen InputScreen0 { get; private set; }
    public InputScreen InputScreen1 { get; private set; }

    protected void Awake()
    {
        Instance = this;
        InputScreen0 = new InputScreen();
        InputScreen1 = new InputScreen();
    }

    protected void Update()
    {
        if (Input.touchCount > 0)
        {
            InputScreen0.Set(true, Input.GetTouch(0).position);
            InputScreen1.Set(Input.touchCount > 1, Input.touchCount > 1 ? Input.GetTouch(1).position : Vector2.zero);
        }
        else
        {
            InputScreen0.Set(Input.GetMouseButton(0), Input.mousePosition);
            InputScreen1.Set(false, Vector2.zero);
        }
    }

    protected void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }
}
