/*
 * Sets the shared universe background when this menu opens and closes. With an AnimatedMenu on the
 * same object, the four handlers follow its open and close events. Without one, enabling runs the
 * open pair and disabling runs the close pair directly. Each handler does nothing when there is no
 * universe background.
 */
using UnityEngine;

public class UniverseBackgroundVisibility : MonoBehaviour
{
	[SerializeField] private bool m_showUniverse = true;
	[SerializeField] private bool m_disableBackgroundOnOpen = false;
	[SerializeField] private bool m_disableUniverseOnClose = false;
	
	protected AnimatedMenu m_animatedMenu;

	protected bool HasAnimatedMenu { get { return this.AnimatedMenu != null; } }
	/// <summary>
	/// Searches for the component until one is found, then keeps it; with none present, each access
	/// searches again.
	/// </summary>
	protected AnimatedMenu AnimatedMenu
	{
	    get
	    {
	        if(m_animatedMenu == null)
	        {
	            m_animatedMenu = GetComponent<AnimatedMenu>();
	        }
	
	        return m_animatedMenu;
	    }
	}

	private void OnEnable()
	{
		if( !HasAnimatedMenu )
		{
            OnAnimatedMenuOpen();
            OnAnimatedMenuOpenComplete();
        }
	}

	private void OnDisable()
	{
		if( !HasAnimatedMenu )
		{
			OnAnimatedMenuClose();
			OnAnimatedMenuCloseComplete();
        }
	}

	private void Awake()
	{
	    if( HasAnimatedMenu )
		{
	        AnimatedMenu.OnOpen += OnAnimatedMenuOpen;
	        AnimatedMenu.OnOpenComplete += OnAnimatedMenuOpenComplete;
	        AnimatedMenu.OnClose += OnAnimatedMenuClose;
	        AnimatedMenu.OnCloseComplete += OnAnimatedMenuCloseComplete;
	    }
	}

	private void OnAnimatedMenuOpen()
	{
	    if(UICreator.Instance.UniverseBackground)
		{
	        UICreator.Instance.UniverseBackground.SetState(m_showUniverse);
	    }
	}

	private void OnAnimatedMenuOpenComplete()
	{
	    if(m_disableBackgroundOnOpen && UICreator.Instance.UniverseBackground)
		{
	        UICreator.Instance.UniverseBackground.SetBackgroundEnable(false);
	    }
	}

	private void OnAnimatedMenuClose()
	{
		// Turns the background back on only for menus that turned it off on opening, undoing
		// OnAnimatedMenuOpenComplete.
		if(m_disableBackgroundOnOpen && UICreator.Instance.UniverseBackground)
		{
			UICreator.Instance.UniverseBackground.SetBackgroundEnable(true);
		}
	}

	private void OnAnimatedMenuCloseComplete()
	{
		if(m_disableUniverseOnClose && UICreator.Instance.UniverseBackground)
		{
			UICreator.Instance.UniverseBackground.Disable();
		}
	}

}
