/*
 * One selectable pedestal slot in the picker grid: it holds a pedestal customisation, shows that
 * pedestal's preview sprite and reports toggle changes to its owner.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.bundle;
using UnityEngine;
using UnityEngine.UI;
using Customisation = Assets.Code.Game.Datas.Customisation;


namespace Assets.Code.Game.UI.Custo
{
    public class Pedestal : MonoBehaviour
    {
        [SerializeField] private Toggle m_toggle;

        [SerializeField]
        private Image m_emoteImage;

        private Customisation.PedestalCustomisation m_pedestal;

        public Action<Pedestal> OnToggleChanged;

        public Toggle Toggle
        {
            get { return m_toggle; }
        }

        public Customisation.PedestalCustomisation PedestalCusto
        {
            get { return m_pedestal; }
        }

        /// <summary>
        /// Fires on both on and off changes and passes this slot, so the owner can read the toggle
        /// state and the customisation.
        /// </summary>
        private void Start()
        {
            m_toggle.onValueChanged.AddListener(value =>
            {
                OnToggleChanged.SafeInvoke(this);
            });
        }

        /// <summary>
        /// Expects a non-null pedestal. The sprite is loaded synchronously from the
        /// "customisations" bundle, and a missing path clears the image.
        /// </summary>
        public void setInfo(Customisation.PedestalCustomisation pedestal)
        {
            m_pedestal = pedestal;
            var spritePath = pedestal.previewSpritePath;
            if (spritePath == null)
            {
                m_emoteImage.sprite = null;
            }
            else
            {
                var sprite = spritePath.LoadImmediate("customisations");
                m_emoteImage.sprite = sprite;
            }
        }
    }
}
