using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the build version on the loading screen (the object is destroyed once loading ends).
/// </summary>
public class Version : MonoBehaviour
{
    protected void Start()
    {
        Text text = GetComponent<Text>();
        if (text != null)
        {
            text.text = BuildInfo.Version + " " + BuildInfo.Profile;
        }
    }
}
