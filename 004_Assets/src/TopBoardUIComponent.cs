/*
 * Links an AnimatedMenu on the same object to the board. When the menu opens, board input is
 * disabled for this object and the board is blurred if m_blur is set. Both are undone when closing
 * completes or the object is destroyed. SetOpen ignores calls that repeat the current state.
 */
using UnityEngine;

public class TopBoardUIComponent : MonoBehaviour {
    [SerializeField]
    private bool m_blur;
    
    private bool m_isOpen;
    
    private void Awake()
    {
        AnimatedMenu animatedMenu = GetComponent<AnimatedMenu>();
        animatedMenu.OnOpen += () => SetOpen(true);
        animatedMenu.OnCloseComplete += () => SetOpen(false);
    }
    
    private void OnDestroy()
    {
        if (m_isOpen)
        {
            SetOpen(false);
        }

        // If this object is still registered as disabling board input, it is removed with a
        // warning.
        if (OmgMain.BoardInputDisableByContains(gameObject))
        {
            Debug.LogWarning(gameObject + " should have been removed from board input disable");
            OmgMain.DisableBoardInput(false, gameObject);
        }
    }

    protected void SetOpen(bool opened)
    {
        if (m_isOpen == opened)
        {
            return;
        }
        m_isOpen = opened;
        
        OmgMain.DisableBoardInput(opened, gameObject);
        if (m_blur && GameSingleton.HasInstance)
        {
            GameSingleton.Instance.BlurBoard(opened, gameObject);
        }
    }
}
