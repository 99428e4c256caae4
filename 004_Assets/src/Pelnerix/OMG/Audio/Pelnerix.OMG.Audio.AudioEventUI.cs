/*
 * Plays one configured asset when the EventSystem delivers the event type chosen in m_type to this
 * object. Every handler funnels into Execute, which ignores all other types. The static
 * PlayUISound is also used by the other UI sound components. It skips playback until a manager
 * exists and has booted, plays the asset at the given transform, and registers the instance for
 * parameters when asked.
 */
using Pelnerix.OMG.Audio;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Pelnerix.OMG.Audio
{
	public class AudioEventUI : MonoBehaviour,
		IPointerClickHandler, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IScrollHandler,
		IPointerEnterHandler, IPointerExitHandler, ICancelHandler, IPointerDownHandler, IPointerUpHandler,
		IUpdateSelectedHandler, ISelectHandler, IDeselectHandler, IMoveHandler, ISubmitHandler
	{
		[SerializeField]
		protected FMODAsset m_asset;

		[SerializeField]
		protected EventTriggerType m_type;

		[SerializeField]
		protected bool m_registerParameters = false;

		public FMODAsset asset { get { return m_asset; } }

		void Awake()
		{
        }
        
		public void OnBeginDrag(PointerEventData eventData)
		{
			Execute(EventTriggerType.BeginDrag);
		}
		public void OnCancel(BaseEventData eventData)
		{
			Execute(EventTriggerType.Cancel);
		}
		public void OnDeselect(BaseEventData eventData)
		{
			Execute(EventTriggerType.Deselect);
		}
		public void OnDrag(PointerEventData eventData)
		{
			Execute(EventTriggerType.Drag);
		}
		public void OnDrop(PointerEventData eventData)
		{
			Execute(EventTriggerType.Drop);
		}
		public void OnEndDrag(PointerEventData eventData)
		{
			Execute(EventTriggerType.EndDrag);
		}
		public void OnInitializePotentialDrag(PointerEventData eventData)
		{
			Execute(EventTriggerType.InitializePotentialDrag);
		}
		public void OnMove(AxisEventData eventData)
		{
			Execute(EventTriggerType.Move);
		}
		public void OnPointerClick(PointerEventData eventData)
		{
			Execute(EventTriggerType.PointerClick);
		}
		public void OnPointerDown(PointerEventData eventData)
		{
			Execute(EventTriggerType.PointerDown);
		}
		public void OnPointerEnter(PointerEventData eventData)
		{
			Execute(EventTriggerType.PointerEnter);
		}
		public void OnPointerExit(PointerEventData eventData)
		{
			Execute(EventTriggerType.PointerExit);
		}
		public void OnPointerUp(PointerEventData eventData)
		{
			Execute(EventTriggerType.PointerUp);
		}
		public void OnScroll(PointerEventData eventData)
		{
			Execute(EventTriggerType.Scroll);
		}
		public void OnSelect(BaseEventData eventData)
		{
			Execute(EventTriggerType.Select);
		}
		public void OnSubmit(BaseEventData eventData)
		{
			Execute(EventTriggerType.Submit);
		}
		public void OnUpdateSelected(BaseEventData eventData)
		{
			Execute(EventTriggerType.UpdateSelected);
		}

		/// <summary>
		/// Filtering happens here rather than in each handler, so changing m_type in the inspector
		/// is all that selects the event.
		/// </summary>
		protected void Execute(EventTriggerType type)
		{
			if (type == m_type)
				PlayUISound(m_asset, transform, m_registerParameters);
        }

		public static void PlayUISound(FMODAsset asset, Transform origin, bool registerParameters)
		{
			var audioManager = global::OmgMain.AudioManager;

			// Returning early means UI sounds triggered before the manager boots are dropped, not
			// queued.
			if (ReferenceEquals(null, audioManager) || !audioManager.booted)
				return;

			var instance = audioManager.PlayAsset(asset, origin);

			// The instance is only registered, never kept, so this class holds no reference to it.
			if (registerParameters && !ReferenceEquals(null, instance))
				audioManager.RegisterEventInstance(instance);
		}
	}
}
