/*
 * Drives one side's speech box. Init picks the left or right trigger names, sets the god's name,
 * places both cartouche prefabs and swaps the animator controller. Text is staged by SetNextDialog
 * and copied to the visible Text only in NextGodDialog. NextText only fires the "NextText"
 * trigger. OpenGodDialog fires the side's open or close trigger after a delay.
 * AnimOnDialogOpenStart and AnimOnDialogOpened re-raise the box's open events to GodDialogs.
 */
using Pelnerix.Framework.i18n;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.GodDialogs
{
    public class SubGodDialog : MonoBehaviour {
        [SerializeField] protected Text m_godName;
        [SerializeField] protected Text m_godText;
        [SerializeField] protected GameObject m_godTopCartouche;
        [SerializeField] protected GameObject m_godBottomCartouche;
        [SerializeField] protected Animator m_animator;

        private static readonly int NEXT_TEXT_HASH = Animator.StringToHash("NextText");
        private static readonly int OPEN_LEFT_GOD_DIALOG_HASH = Animator.StringToHash("OpenLeftGodDialog");
        private static readonly int CLOSE_LEFT_GOD_DIALOG_HASH = Animator.StringToHash("CloseLeftGodDialog");
        private static readonly int OPEN_RIGHT_GOD_DIALOG_HASH = Animator.StringToHash("OpenRightGodDialog");
        private static readonly int CLOSE_RIGHT_GOD_DIALOG_HASH = Animator.StringToHash("CloseRightGodDialog");

        /// <summary>
        /// Trigger hashes for this box's side, set by Init. Both are 0 until Init runs.
        /// </summary>
        private int OPEN_GOD_DIALOG;
        private int CLOSE_GOD_DIALOG;

        private string m_nextDialog;

        /// <summary>
        /// Doesn't touch the visible text.
        /// </summary>
        public void SetNextDialog(string text) {
            m_nextDialog = text;
        }

        /// <summary>
        /// Triggers are chosen before the God.None check, so an empty side can still open and
        /// close.
        /// </summary>
        public IEnumerator Init(bool left, God god) {
            OPEN_GOD_DIALOG = left ? OPEN_LEFT_GOD_DIALOG_HASH : OPEN_RIGHT_GOD_DIALOG_HASH;
            CLOSE_GOD_DIALOG = left ? CLOSE_LEFT_GOD_DIALOG_HASH : CLOSE_RIGHT_GOD_DIALOG_HASH;
            if (god == God.None)
                yield break;
            GodDialogAsset asset = OmgMain.GodDialogsDictionary.GetAssets(god);
            if (asset == null)
                yield break;
            m_godName.text = god.DisplayedText();
            yield return asset.LoadTopCartouche(o => AddToParent(m_godTopCartouche, o));
            yield return asset.LoadBottomCartouche(o => AddToParent(m_godBottomCartouche, o));
            m_animator.runtimeAnimatorController = asset.AnimationOverride;
        }

        public event Action onDialogOpenStart;
        public event Action onDialogOpened;

        public void AnimOnDialogOpenStart() {
            onDialogOpenStart.SafeInvoke();
        }

        public void AnimOnDialogOpened() {
            onDialogOpened.SafeInvoke();
        }

        /// <summary>
        /// Shows the text staged by SetNextDialog.
        /// </summary>
        public void NextGodDialog() {
            m_godText.text = m_nextDialog;
        }

        /// <summary>
        /// Unlike SubGod's version, this keeps the "(Clone)" name and returns nothing.
        /// </summary>
        private void AddToParent(GameObject container, GameObject child) {
            GameObject newObject = Instantiate(child);
            newObject.transform.SetParent(container.transform, false);
        }

        public void NextText() {
            m_animator.SetTrigger(NEXT_TEXT_HASH);
        }

        /// <summary>
        /// Each call starts its own delayed coroutine, as in SubGod.OpenGod.
        /// </summary>
        public void OpenGodDialog(bool open, float delay) {
            StartCoroutine(OpenGodDialogCoroutine(open, delay));
        }
        
        private IEnumerator OpenGodDialogCoroutine(bool open, float delay) {
            yield return new WaitForSeconds(delay);
            m_animator.SetTrigger(open ? OPEN_GOD_DIALOG : CLOSE_GOD_DIALOG);
        }
    }
}
