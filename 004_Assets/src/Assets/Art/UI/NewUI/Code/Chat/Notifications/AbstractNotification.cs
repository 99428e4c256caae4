using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.UI;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
	/// <summary>When you click on it, you're redirected to a more appropriate page.
	/// Slide to close it.
	/// Display a close button when you hover it. Click on it to close it.</summary>
	[RequireComponent(typeof(CanvasGroup))]
	public class AbstractNotification: UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerEnterHandler, IPointerExitHandler
	{
		/// <summary>
		/// Distance in pixels, leftwards, that a drag must pass to dismiss the notification.
		/// </summary>
		private const Single DRAG_DISTANCE = 120;

		//The clickable panel of the notification.
		[SerializeField]
		Button m_panel;
		[SerializeField]
		Button m_closeButton;
		CanvasGroup m_canvasGroup;
		Vector2 m_startDrag;
		bool m_dragging;
		//The fading duration for the alpha of the notification.
		public float FadingDuration { get; set; }
		//The fading duration for the notification.
		/// The notification layout is reduced when the alpha is down to 0.
		public float FadingScrollDuration { get; set; }

		//avoid to overload Close function
		public Button.ButtonClickedEvent onClick 
		{ 
			get { return m_panel.onClick; }
		}

		public Button.ButtonClickedEvent onClickClose
		{
			get { return this.m_closeButton.onClick; }
		}

		protected override void Awake()
		{
			base.Awake();
			
			this.m_canvasGroup = this.GetComponent<CanvasGroup>();
			// Any click on the close button starts the fade and collapse sequence.
			this.onClickClose.AddListener(this.Close);
			// The close button is shown only while the pointer hovers the notification.
			this.m_closeButton.gameObject.SetActive(false);
		}

		/// <summary>Create a fading avec scrolling in y : 0</summary>
		public void AutoCloseIn(Single time)
		{
			// Invoke finds Close by name, so renaming Close breaks this timer without a compile
			// error.
			this.Invoke("Close", time);
		}

		/// <summary>Create a fading avec scrolling in y : 0</summary>
		public virtual void Close()
		{
			// De base on fait fade out/collapse sur tous les elements.
			System.Action destroy = () =>  { GameObject.Destroy(gameObject); };
		
			// Order of steps: fade the alpha to 0, then shrink the height to 0, then destroy the
			// object, so the list closes up smoothly.
			this.Fade(() => { this.Collapse(destroy); } );
		}

		private void Fade(System.Action onTerminate)
		{
			LeanTween.value(gameObject, (float a) =>
			{
				this.m_canvasGroup.alpha = a;
				// The collapse is started from the update callback once the alpha reaches 0.
				if (Math.Abs(a) < float.Epsilon)
				{
					onTerminate.SafeInvoke();
				}
			}, this.m_canvasGroup.alpha, 0f, this.FadingDuration);
		}

		private void Collapse(System.Action onTerminate)
		{
			LayoutElement layoutElement = this.GetComponent<LayoutElement>();
			// minHeight must be 0, or the layout would stop preferredHeight from shrinking to 0.
			layoutElement.minHeight = 0;
			LeanTween.value(gameObject, (float h) =>
			{
				layoutElement.preferredHeight = h;
				// The object is destroyed when the height reaches 0.
				if (Math.Abs(h) < float.Epsilon)
				{
					onTerminate.SafeInvoke();
				}
			}, layoutElement.preferredHeight, 0f, this.FadingScrollDuration);
		}

		public void OnBeginDrag(PointerEventData eventData)
		{
			//We get the position we clicked
			this.m_startDrag = eventData.position;
			this.m_dragging = true;
		}

		public void OnDrag(PointerEventData eventData)
		{
			if (!this.m_dragging)
			{
				return;
			}

			//We calculate the direction of the drag
			Vector2 currentDrag = eventData.position - this.m_startDrag;

			// Only leftward drags move the panel; a rightward drag leaves it where it is.
			if (currentDrag.x > 0f)
			{
				return;
			}

			//We move the notification with the direction of the drag
			this.m_panel.transform.localPosition = this.m_panel.transform.localPosition.WithX(currentDrag.x);
			
			// Past 120 px the notification turns half transparent, as a sign that letting go will
			// dismiss it.
			if (currentDrag.x < -DRAG_DISTANCE)
			{
				this.m_canvasGroup.alpha = 0.5f;
			}
			else
			{
				this.m_canvasGroup.alpha = 1f;
			}
		}

		public void OnEndDrag(PointerEventData eventData)
		{
			if (!this.m_dragging)
			{
				return;
			}
			this.m_dragging = false;

			//We calculate the direction of the drag
			float dragDir = (eventData.position - this.m_startDrag).x;

			//If we reach the dragDistance : we destroy the notification
			if (dragDir < -DRAG_DISTANCE)
			{
				// The panel slides out by its own width, then the object is destroyed without the
				// fade and collapse steps.
				this.SlidePanel(-this.m_panel.GetComponent<RectTransform>().rect.width, 0.2f, () => { GameObject.Destroy(gameObject); });
			}
			else
			{
				// A drag short of the threshold snaps the panel back to x = 0.
				this.SlidePanel(0f, 0.2f);
			}
		}

		public void OnPointerEnter(PointerEventData eventData)
		{
			this.m_closeButton.gameObject.SetActive(true);
		}

		public void OnPointerExit(PointerEventData eventData)
		{
			this.m_closeButton.gameObject.SetActive(false);

			// Leaving the notification ends any drag in progress, so the panel snaps back or is
			// dismissed instead of staying half moved.
			this.OnEndDrag(eventData);
		}

		private void SlidePanel(Single positionX, Single duration, Action onComplete = null)
		{
			LTDescr tween = LeanTween.value(this.gameObject, (Single x) =>
			{
				Vector3 position = this.m_panel.transform.localPosition;
				position.x = x;
				this.m_panel.transform.localPosition = position;
			}, this.m_panel.transform.localPosition.x, positionX, duration);

			// A null onComplete means the slide just ends with no follow-up action.
			tween.setOnComplete(onComplete);
		}


		protected void LayoutForText(Text text)
		{
			Vector2 rect = TextUtils.GetPreferredSizeForText(this.transform, text, 0f);
			// The height follows the text, so long messages grow the notification. Collapse later
			// shrinks it from this height.
			this.GetComponent<LayoutElement>().preferredHeight = rect.y;
		}
	}
}
