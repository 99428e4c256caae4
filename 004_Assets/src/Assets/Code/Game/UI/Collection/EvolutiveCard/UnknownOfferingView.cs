/*
 * Shows an offering the player doesn't own in the evolutive card details: an image chosen by
 * offering type and a button whose clicks are relayed through onClick. Locking swaps the image
 * material for a supplied disabled one.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Game.Offerings;
using Pelnerix.Framework.Helpers.Extensions;

namespace Assets.Code.Game.UI.Collection.EvolutiveCard {
    //Offering not owned view in Evolutive card details
    public class UnknownOfferingView : MonoBehaviour, Lockable {
        [SerializeField]
        public Image m_image;
        [SerializeField]
        public Button m_button;

        private Offering m_offering;

        public event Action onClick;

        private void Awake() {
            m_button.onClick.AddListener(() => onClick.SafeInvoke());
        }

        public void SetInfo(Offering offering, Func<OfferingType, Sprite> spriteProvider) {
            // Only the offering's type reaches the view; the caller's provider maps it to a
            // sprite.
            m_image.sprite = spriteProvider.Invoke(offering.Type);
        }

        public void SetLocked(bool locked, Material disabledMaterial) {
            // Assigning null returns the Image to its default material.
            m_image.material = locked ? disabledMaterial : null;
        }

        /// <summary>
        /// Explicit Lockable member that returns this component's own GameObject.
        /// </summary>
        GameObject Lockable.gameObject {
            get {
                return gameObject;
            }
        }
    }
}
