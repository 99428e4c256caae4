/*
 * Lets the player drag the chat conversation window, which is this component's parent transform,
 * saves its local position in PlayerPrefs and keeps it inside the top UI canvas. The drag handlers
 * convert between screen and world space through the UI camera and carry a grab offset, so the
 * window does not jump to the pointer. Each LateUpdate first handles the on-screen keyboard. While
 * the message input is focused and the keyboard is visible, the window is pinned top-centred and
 * its earlier local position is kept for restoring. Only on frames when it is not pinned does the
 * clamp push the window back inside the canvas.
 */
using Pelnerix.Framework.Helpers.Extensions;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Chat.Conversation
{
    public class ChatConvWindowPositionManager : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        #region Members

        public event Action OnBeginDragEvent; 

        public event Action OnEndDragEvent;

        /// <summary>
        /// PlayerPrefs keys: OnEndDrag writes the parent's local position under them, and Awake
        /// reads it back.
        /// </summary>
        public const string CHAT_CONV_POS_X = "CHAT_CONV_POS_X";
        public const string CHAT_CONV_POS_Y = "CHAT_CONV_POS_Y";

        #endregion

        #region Serialized Fields

        [SerializeField]
        private PelnerixInputField m_messageInput;

        #endregion

        #region Fields

        /// <summary>
        /// Screen-space vector from the press point to the window pivot, with z forced to 0. It is
        /// added to every pointer position in OnDrag.
        /// </summary>
        private Vector3 m_dragOffset;
        /// <summary>
        /// True while the window is pinned above the keyboard. m_positionBeforeTouchScreenKeyboard
        /// then holds the local position to restore.
        /// </summary>
        private bool m_useTouchScreenKeyboardPosition;
        private Vector3 m_positionBeforeTouchScreenKeyboard;

        #endregion

        #region Unity API

        private void Awake()
        {
            // Only the X key is tested, because OnEndDrag always writes both keys together. The
            // restored z is 0.
            if (PlayerPrefs.HasKey(CHAT_CONV_POS_X))
            {
                float posX = PlayerPrefs.GetFloat(CHAT_CONV_POS_X);
                float posY = PlayerPrefs.GetFloat(CHAT_CONV_POS_Y);
                this.transform.parent.localPosition = new Vector3(posX, posY, 0);
            }
        }

        private void LateUpdate()
        {
            // Order matters: the keyboard step may pin the window and return false, so the bound
            // clamp does not fight the pinned position on that frame.
            bool doCheckWindowPosition = CheckPositionWithTouchScreenKeyboard();
            if (doCheckWindowPosition)
                CheckWindowPositionOutOfBound();
        }

        #endregion

        #region Drag Interface

        public void OnBeginDrag(PointerEventData eventData)
        {
            // Despite its name, this variable holds the window pivot in screen pixels.
            var worldPosition = GameSingleton.Instance.CameraUI.WorldToScreenPoint(transform.parent.position);
            // Example: the pivot is at screen (400,300) and the press is at (420,310), giving an
            // offset of (-20,-10). With the pointer later at (500,200), OnDrag puts the pivot at
            // (480,190), so the grabbed point stays under the pointer.
            m_dragOffset = worldPosition - (Vector3)eventData.pressPosition;
            m_dragOffset = new Vector3(m_dragOffset.x, m_dragOffset.y, 0);
            OnBeginDragEvent.SafeInvoke();
        }

        public void OnDrag(PointerEventData eventData)
        {
            var finalPosition = (Vector3)eventData.position + m_dragOffset;
            // Converts back through the same UI camera. The z of the result is dropped to 0 on
            // assignment.
            var convertedWindowPosition = GameSingleton.Instance.CameraUI.ScreenToWorldPoint(finalPosition);

            this.transform.parent.position = new Vector3(convertedWindowPosition.x, convertedWindowPosition.y, 0);
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            PlayerPrefs.SetFloat(CHAT_CONV_POS_X, this.transform.parent.localPosition.x);
            PlayerPrefs.SetFloat(CHAT_CONV_POS_Y, this.transform.parent.localPosition.y);
            OnEndDragEvent.SafeInvoke();
        }

        #endregion

        /// <summary>
        /// Uses corner 0 (bottom-left) and corner 2 (top-right) of both rects. The right and top
        /// tests run after the left and bottom ones and overwrite them, so a window larger than the
        /// canvas ends up aligned to the right and top edges. Example: the canvas spans x 0..1000
        /// and the window spans x 950..1150. The offset is -150, and the window moves to 800..1000.
        /// </summary>
        private void CheckWindowPositionOutOfBound()
        {
            RectTransform boardingRectTransform = (RectTransform)GameSingleton.Instance.CanvasUITop.transform;
            Vector3[] boardingCorners = new Vector3[4];
            boardingRectTransform.GetWorldCorners(boardingCorners);

            Vector3[] internRectCorners = new Vector3[4];
            ((RectTransform)this.transform.parent).GetWorldCorners(internRectCorners);
            Vector3 internRectMoveOffset = Vector3.zero;
            // outside the left border
            if (internRectCorners[0].x < boardingCorners[0].x)
            {
                internRectMoveOffset.x = boardingCorners[0].x - internRectCorners[0].x;
            }
            // outside the bottom border
            if (internRectCorners[0].y < boardingCorners[0].y)
            {
                internRectMoveOffset.y = boardingCorners[0].y - internRectCorners[0].y;
            }
            // outside the right border
            if (internRectCorners[2].x > boardingCorners[2].x)
            {
                internRectMoveOffset.x = boardingCorners[2].x - internRectCorners[2].x;
            }
            // outside the top border
            if (internRectCorners[2].y > boardingCorners[2].y)
            {
                internRectMoveOffset.y = boardingCorners[2].y  - internRectCorners[2].y;
            }
            this.transform.parent.position += internRectMoveOffset;

            // The world-space shift can leave a non-zero local z, so it is flattened back to 0.
            this.transform.parent.localPosition = new Vector3(this.transform.parent.localPosition.x, this.transform.parent.localPosition.y, 0);
        }

        /// <summary>
        /// Returns false while the window is held at the keyboard position. When the input loses
        /// focus, a moved window is restored to its saved position before returning early.
        /// </summary>
        private bool CheckPositionWithTouchScreenKeyboard()
        {
            // Defaults to true, so the clamp runs unless the window is pinned over the keyboard on
            // this frame.
            bool doCheckWindowPosition = true;
            if (m_messageInput.isFocused == false)
            {
                if (m_useTouchScreenKeyboardPosition)
                {
                    this.transform.parent.localPosition = m_positionBeforeTouchScreenKeyboard;
                    m_useTouchScreenKeyboardPosition = false;
                }
                return doCheckWindowPosition;
            }
            RectTransform internRectTransform = this.transform.parent.GetComponent<RectTransform>();
            // The pre-keyboard position is captured only on the first frame the keyboard shows.
            // Later frames would otherwise overwrite it with the pinned position.
            if (TouchScreenKeyboard.visible && !m_useTouchScreenKeyboardPosition)
            {
                m_useTouchScreenKeyboardPosition = true;
                m_positionBeforeTouchScreenKeyboard = internRectTransform.localPosition;
            }
            if (m_useTouchScreenKeyboardPosition)
            {
                RectTransform boardingRectTransform = (RectTransform)GameSingleton.Instance.CanvasUITop.transform;
                Vector3[] boardingCorners = new Vector3[4];
                boardingRectTransform.GetWorldCorners(boardingCorners);

                Vector3[] internRectCorners = new Vector3[4];
                internRectTransform.GetWorldCorners(internRectCorners);

                float boardingWidth = boardingCorners[2].x - boardingCorners[0].x;
                float internRectWidth = internRectCorners[2].x - internRectCorners[0].x;
                // Example: the canvas spans x 0..1000 and the window is 400 wide, so newX = 300.
                // With a canvas top of 800 and a window height of 200, newY = 600. Both values are
                // assigned to the window's position.
                float newX = boardingCorners[0].x + ((boardingWidth - internRectWidth) / 2);
                float newY = 0;
                newY = boardingCorners[2].y - (internRectCorners[2].y - internRectCorners[0].y);
                internRectTransform.position = new Vector3(newX, newY, 0);
                doCheckWindowPosition = false;
            }
            // If the keyboard hides while focus remains, the saved position is restored and the
            // pin cleared. This frame still returns false, because the pinned branch above already
            // ran.
            if (!TouchScreenKeyboard.visible && m_useTouchScreenKeyboardPosition)
            {
                internRectTransform.localPosition = m_positionBeforeTouchScreenKeyboard;
                m_useTouchScreenKeyboardPosition = false;
            }
            return doCheckWindowPosition;
        }

        private Rect GetTouchKeyboardRect()
        {
            return GetAndroidKeyboardSize();
        }

        /// <summary>
        /// Reads Android's visible display frame through JNI. It returns a rect at the origin, as
        /// wide as the screen, whose height is the screen height minus the visible frame height.
        /// </summary>
        private Rect GetAndroidKeyboardSize()
        {
            using (AndroidJavaClass unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                AndroidJavaObject unityActivity = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
                AndroidJavaObject unityPlayer = unityActivity.Get<AndroidJavaObject>("mUnityPlayer");
                AndroidJavaObject view = unityPlayer.Call<AndroidJavaObject>("getView");
                using (AndroidJavaObject rect = new AndroidJavaObject("android.graphics.Rect"))
                {
                    view.Call("getWindowVisibleDisplayFrame", rect);
                    // Example: Screen.height is 1920 and the visible frame is 1200 high, so the
                    // rect is 720 pixels tall.
                    return new Rect(0, 0, Screen.width, Screen.height - rect.Call<int>("height"));
                }
            }
        }
    }
}
