/*
 * One selectable trophy slot in the picker grid: it holds a trophy customisation, shows that
 * trophy's preview sprite and forwards toggle changes to its owner.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.bundle;
using UnityEngine;
using UnityEngine.UI;
using Customisation = Assets.Code.Game.Datas.Customisation;


namespace Assets.Code.Game.UI.Custo
{
    public class Trophy : MonoBehaviour
    {
        [SerializeField] private Toggle m_toggle;

        [SerializeField]
        private Image m_emoteImage;

        private Customisation.TrophyCustomisation m_trophy;

        public Action<Trophy> OnToggleChanged;

        public Toggle Toggle
        {
            get { return m_toggle; }
        }

        public Customisation.TrophyCustomisation TrophyCusto
        {
            get { return m_trophy; }
        }


        /// <summary>
        /// Forwards every value change, on or off, together with this slot, so the owner reads the
        /// current state.
        /// </summary>
        private void Start()
        {
            m_toggle.onValueChanged.AddListener(v =>
            {
                OnToggleChanged.SafeInvoke(this);
            });
        }

        /// <summary>
        /// Expects a non-null trophy. The sprite is loaded synchronously from "customisations", and
        /// the image is cleared when there is no path.
        /// </summary>
        public void setInfo(Customisation.TrophyCustomisation trophy)
        {
            m_trophy = trophy;
            var spritePath = m_trophy.previewSpritePath;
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
