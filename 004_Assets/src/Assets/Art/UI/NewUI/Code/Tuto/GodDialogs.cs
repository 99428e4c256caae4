/*
 * Runs a two-sided dialog between a left and a right god. SetInfo loads each side's portrait and
 * speech box in order. LeftGod(key) and RightGod(key) stage localized text, open the shared panel
 * and show the speaker's portrait and box. If the other side's box is open, it closes first and
 * the new box opens after m_dialogDelay. Flags hold the last state sent to each animator, so
 * triggers fire only on real changes, and a repeat open of a box advances its text instead. Open
 * events from both speech boxes are re-raised here for outside listeners.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.UI.GodDialogs;
using com.pelnerix.omg.data;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

namespace Assets.Art.UI.NewUI.Code.Tuto
{
    public class GodDialogs : MonoBehaviour {
        /// <summary>
        /// Portrait components, one per side, filled by SetInfo and opened or closed by
        /// OpenLeftGod/OpenRightGod.
        /// </summary>
        [SerializeField] private SubGod m_leftGod;
        [SerializeField] private SubGod m_rightGod;

        /// <summary>
        /// Speech boxes, one per side; Start relays their open events.
        /// </summary>
        [SerializeField] private SubGodDialog m_leftGodDialog;
        [SerializeField] private SubGodDialog m_rightGodDialog;

        [SerializeField] protected Animator m_animator;

        /// <summary>
        /// OnDialogLeft and OnDialogRight are raised only when that god goes from closed to open.
        /// OnDialogSwitch is raised on every open request for a box, including ones that only
        /// advance the text. OnDialogClose is raised at the start of CloseDialogs.
        /// </summary>
        [HideInInspector] public UnityEvent OnDialogLeft;
        [HideInInspector] public UnityEvent OnDialogRight;
        [HideInInspector] public UnityEvent OnDialogSwitch;
        [HideInInspector] public UnityEvent OnDialogClose;

        /// <summary>
        /// Seconds to wait before opening the new speaker's box when the other side's box must
        /// close first.
        /// </summary>
        [SerializeField] protected float m_dialogDelay = 0.5f;

        /// <summary>
        /// These flags mirror the last state sent to each animator and gate every trigger, so
        /// visibility changed outside these methods would leave them out of step.
        /// </summary>
        private bool m_dialogsOpened = false;

        private bool m_leftGodDialogOpened = false;
        private bool m_rightGodDialogOpened = false;

        private bool m_leftGodOpened = false;
        private bool m_rightGodOpened = false;

        /// <summary>
        /// Triggers on m_animator that show or hide the shared dialog panel.
        /// </summary>
        private static readonly int OPEN_DIALOG_HASH = Animator.StringToHash("OpenDialog");
        private static readonly int CLOSE_DIALOG_HASH = Animator.StringToHash("CloseDialog");

        /// <summary>
        /// Selects which overlay prefab SubGod.Overlay loads for a god.
        /// </summary>
        public enum OverlayAnim {
            Awkward,
            Taunt,
            Angry,
            Cry
        }

        public event Action onDialogOpened;
        public event Action onDialogOpenStart;

        /// <summary>
        /// Forwards both boxes' open events through this object's own events, so listeners need
        /// only this component.
        /// </summary>
        private void Start() {
            m_leftGodDialog.onDialogOpenStart += () => onDialogOpenStart.SafeInvoke();
            m_leftGodDialog.onDialogOpened += () => onDialogOpened.SafeInvoke();
            m_rightGodDialog.onDialogOpenStart += () => onDialogOpenStart.SafeInvoke();
            m_rightGodDialog.onDialogOpened += () => onDialogOpened.SafeInvoke();
        }

        /// <summary>
        /// Portraits load before speech boxes, and each step waits for the previous one to finish.
        /// God.None leaves that side empty.
        /// </summary>
        public IEnumerator SetInfo(God leftGod, God rightGod) {
            yield return m_leftGod.Init(leftGod);
            yield return m_rightGod.Init(rightGod);
            yield return m_leftGodDialog.Init(true, leftGod);
            yield return m_rightGodDialog.Init(false, rightGod);
        }

        /// <summary>
        /// Returns the controller at once; the overlay itself loads later in a coroutine on the
        /// SubGod.
        /// </summary>
        public GodOverlayController LeftGod(OverlayAnim anim) {
            return m_leftGod.Overlay(anim);
        }

        public GodOverlayController RightGod(OverlayAnim anim) {
            return m_rightGod.Overlay(anim);
        }

        public void OpenLeftGod() {
            OpenLeftGod(true, 0);
        }

        public void OpenRightGod() {
            OpenRightGod(true, 0);
        }

        /// <summary>
        /// Hides the panel and both boxes but leaves the portraits shown, unlike CloseDialogs.
        /// </summary>
        public void CloseTextDialogs() {
            OpenDialogs(false);
            OpenLeftGodDialog(false, 0);
            OpenRightGodDialog(false, 0);
        }
        
        /// <summary>
        /// Text is only staged in the box and becomes visible when that box's NextGodDialog runs.
        /// Example: the right box is open and the left god speaks, so the right box closes now and
        /// the left box opens after 0.5 s by default. If the left box is already open, its text
        /// advances instead and the delay is not used.
        /// </summary>
        public void LeftGod(i18nTextKey key) {
            m_leftGodDialog.SetNextDialog(GameSingleton.GetText(key));
            OpenDialogs(true);
            float delay = 0;
            if (m_rightGodDialogOpened) {
                OpenRightGodDialog(false, 0);
                delay = m_dialogDelay;
            }
            OpenLeftGod(true, 0);
            OpenLeftGodDialog(true, delay);
        }

        public void RightGod(i18nTextKey key) {
            m_rightGodDialog.SetNextDialog(GameSingleton.GetText(key));
            OpenDialogs(true);
            float delay = 0;
            if (m_leftGodDialogOpened) {
                OpenLeftGodDialog(false, 0);
                delay = m_dialogDelay;
            }
            OpenRightGod(true, 0);
            OpenRightGodDialog(true, delay);
        }

        /// <summary>
        /// Each helper below is a no-op for anything already closed, because of the state flags.
        /// </summary>
        public void CloseDialogs() {
            OnDialogClose.SafeInvoke();
            OpenDialogs(false);
            OpenLeftGodDialog(false);
            OpenRightGodDialog(false);
            OpenLeftGod(false);
            OpenRightGod(false);
        }

        /// <summary>
        /// Fires a trigger only on a real change, so repeated opens don't queue extra triggers.
        /// </summary>
        private void OpenDialogs(bool open) {
            if (open == m_dialogsOpened)
                return;
            m_dialogsOpened = open;
            m_animator.SetTrigger(m_dialogsOpened ? OPEN_DIALOG_HASH : CLOSE_DIALOG_HASH);
        }

        /// <summary>
        /// Same state and open means advance the text. Same state and closed does nothing. A
        /// different state flips the flag and animates the box after delay.
        /// </summary>
        private void OpenLeftGodDialog(bool open, float delay = 0) {
            if (m_leftGodDialogOpened == open) {
                if (open) {
                    m_leftGodDialog.NextText();
                }
            }
            else {
                m_leftGodDialogOpened = open;
                m_leftGodDialog.OpenGodDialog(m_leftGodDialogOpened, delay);
            }
            if(open)
                OnDialogSwitch.SafeInvoke();
        }

        private void OpenRightGodDialog(bool open, float delay = 0) {
            if (m_rightGodDialogOpened == open) {
                if (open) {
                    m_rightGodDialog.NextText();
                }
            }
            else {
                m_rightGodDialogOpened = open;
                m_rightGodDialog.OpenGodDialog(m_rightGodDialogOpened, delay);
            }
            if (open)
                OnDialogSwitch.SafeInvoke();
        }

        /// <summary>
        /// OnDialogLeft is raised before the portrait's delayed open trigger is scheduled.
        /// </summary>
        private void OpenLeftGod(bool open, float delay = 0) {
            if (m_leftGodOpened == open)
                return;
            m_leftGodOpened = open;
            if (open)
                OnDialogLeft.SafeInvoke();
            m_leftGod.OpenGod(m_leftGodOpened, delay);
        }

        private void OpenRightGod(bool open, float delay = 0) {
            if (m_rightGodOpened == open)
                return;
            m_rightGodOpened = open;
            if (open)
                OnDialogRight.SafeInvoke();
            m_rightGod.OpenGod(m_rightGodOpened, delay);
        }
    }
}
