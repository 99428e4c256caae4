/*
 * Base for context menus that destroy their own GameObject when a child Button is clicked, or when
 * a click lands outside the menu's transform; that outside click is checked every frame.
 */
using Assets.Code.Core.Extensions;
using Assets.Code.Core.UI;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Art.UI.NewUI.Code.Chat.ContactList;
using UnityEngine;
using UnityEngine.UI;

namespace Pelnerix.OMG.UI.Chat
{
	public abstract class ContextMenuUI : MonoBehaviour
	{
		protected ContextMenuUI() {}

		private void Start()
		{
            // Only buttons present under the menu at Start get the closing listener.
            foreach (var button in transform.AllChildren<Button>())
            {
                button.onClick.AddListener(() => Close());
            }
		}

		private void Update()
		{
			// close window if we click outside the context menu
			transform.ClickAnyWhereExcept(new System.Action(Close));
		}

		protected void Close()
		{
			Destroy(gameObject);
		}
	}
}
