/*
 * Customisation window with two grids of toggles, one for pedestals and one for trophies. setInfo
 * fills each grid from a list and pads it with disabled slots up to whole rows and a minimum row
 * count. It reuses slot objects between calls and hides surplus ones. User toggle changes update
 * the selected pedestal or trophy and raise OnPedestalSelected or OnTrophySelected. Changes made
 * by setInfo itself are suppressed through m_isSettingInfos.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;
using Customisation = Assets.Code.Game.Datas.Customisation;


namespace Assets.Code.Game.UI.Custo
{
    public class PedestalWindow : CustoWindow
    {
        [SerializeField]
        [Header("Pedestal")]
        private Pedestal m_pedestalPrefab;

        [SerializeField]
        private GridLayoutGroup m_pedestalLayout;

        [SerializeField]
        private ToggleGroup m_pedestalToggleGroup;

        [SerializeField]
        private Text m_pedestalTextEmpty;

        [SerializeField]
        [Header("Trophy")]
        private Trophy m_trophyPrefab;

        [SerializeField]
        private GridLayoutGroup m_trophyLayout;

        [SerializeField]
        private ToggleGroup m_trophyToggleGroup;

        [SerializeField]
        private Text m_trophyTextEmpty;

        /// <summary>
        /// Pool of slot instances that grows on demand and never shrinks; slots beyond the current
        /// total are hidden instead of destroyed.
        /// </summary>
        private List<Pedestal> m_pedestals = new List<Pedestal>();
        private List<Trophy> m_trophys = new List<Trophy>();

        private Customisation.PedestalCustomisation m_selectedPedestal;
        private Customisation.TrophyCustomisation m_selectedTrophy;

        /// <summary>
        /// True only while setInfo runs, so the isOn writes it makes do not reach the selection
        /// callbacks.
        /// </summary>
        private bool m_isSettingInfos;

        public Action<Customisation.PedestalCustomisation> OnPedestalSelected;

        public Action<Customisation.TrophyCustomisation> OnTrophySelected;

        public Customisation.PedestalCustomisation SelectedPedestal
        {
            get { return m_selectedPedestal; }
        }

        public Customisation.TrophyCustomisation SelectedTrophy
        {
            get { return m_selectedTrophy; }
        }

        /// <summary>
        /// The prefabs serve as hidden templates; setInfo activates the instances made from them.
        /// </summary>
        private void Start()
        {
            m_pedestalPrefab.gameObject.SetActive(false);
            m_trophyPrefab.gameObject.SetActive(false);
        }


        public void setInfo(
            List<Customisation.PedestalCustomisation> pedestals, uint selectedPedestalId,
            List<Customisation.TrophyCustomisation> trophies, uint selectedTrophyId)
        {
            m_isSettingInfos = true;

            var nbPedestalTotal = 0;
            // The slot total rounds the count up to whole rows, with at least five rows. For
            // example, 7 pedestals in a grid with constraintCount 4 give ceil(7/4) = 2 rows, or 8
            // slots, which is raised to 5 × 4 = 20 slots. An empty list gives 0 slots and shows
            // the empty text.
            if (pedestals.Count > 0)
            {
                const int minGridSize = 5;
                nbPedestalTotal = Mathf.CeilToInt((float) pedestals.Count / m_pedestalLayout.constraintCount) *
                                  m_pedestalLayout.constraintCount;
                nbPedestalTotal = Mathf.Max(nbPedestalTotal, minGridSize * m_pedestalLayout.constraintCount);
            }

            m_pedestalTextEmpty.gameObject.SetActive(nbPedestalTotal == 0);
            m_selectedPedestal = null;
            for (var i = 0; i < nbPedestalTotal; ++i)
            {
                // Creates a slot only when the pool is too short, and wires its callback, parent
                // and toggle group once at creation.
                if (i >= m_pedestals.Count)
                {
                    var pedestal = Instantiate(m_pedestalPrefab);

                    pedestal.OnToggleChanged += OnPedestalToggleChanged;

                    pedestal.transform.SetParent(m_pedestalLayout.transform, false);

                    pedestal.Toggle.group = m_pedestalToggleGroup;

                    m_pedestals.Add(pedestal);
                }

                m_pedestals[i].gameObject.SetActive(true);
                // Real entries can be selected and start on only if their id matches. If several
                // match, the last one becomes the selected pedestal; if none match, the selection
                // stays null.
                if (i < pedestals.Count)
                {
                    m_pedestals[i].setInfo(pedestals[i]);
                    m_pedestals[i].Toggle.interactable = true;
                    m_pedestals[i].Toggle.isOn = pedestals[i].Id.Value == selectedPedestalId;
                    if (pedestals[i].Id.Value == selectedPedestalId)
                    {
                        m_selectedPedestal = pedestals[i];
                    }
                }
                else
                {
                    // Padding slots stay visible but cannot be picked.
                    m_pedestals[i].Toggle.interactable = false;
                    m_pedestals[i].Toggle.isOn = false;
                }
            }

            // Slots left over from a larger previous list are switched off and hidden.
            for (var i = nbPedestalTotal; i < m_pedestals.Count; ++i)
            {
                m_pedestals[i].Toggle.interactable = false;
                m_pedestals[i].Toggle.isOn = false;
                m_pedestals[i].gameObject.SetActive(false);
            }

            var nbTrophyTotal = 0;
            if (trophies.Count > 0)
            {
                // Trophies use the same rounding, with a minimum of three rows.
                const int minGridSize = 3;
                nbTrophyTotal = Mathf.CeilToInt((float) trophies.Count / m_trophyLayout.constraintCount) *
                                m_trophyLayout.constraintCount;
                nbTrophyTotal = Mathf.Max(nbTrophyTotal, minGridSize * m_trophyLayout.constraintCount);
            }

            m_trophyTextEmpty.gameObject.SetActive(nbTrophyTotal == 0);
            m_selectedTrophy = null;
            for (var i = 0; i < nbTrophyTotal; ++i)
            {
                if (i >= m_trophys.Count)
                {
                    var trophys = Instantiate(m_trophyPrefab);

                    trophys.OnToggleChanged += OnTrophyToggleChanged;

                    trophys.transform.SetParent(m_trophyLayout.transform, false);

                    trophys.Toggle.group = m_trophyToggleGroup;

                    m_trophys.Add(trophys);
                }

                m_trophys[i].gameObject.SetActive(true);
                if (i < trophies.Count)
                {
                    m_trophys[i].setInfo(trophies[i]);
                    m_trophys[i].Toggle.interactable = true;
                    m_trophys[i].Toggle.isOn = trophies[i].Id.Value == selectedTrophyId;
                    if (trophies[i].Id.Value == selectedTrophyId)
                    {
                        m_selectedTrophy = trophies[i];
                    }
                }
                else
                {
                    m_trophys[i].Toggle.interactable = false;
                    m_trophys[i].Toggle.isOn = false;
                }
            }

            for (var i = nbTrophyTotal; i < m_trophys.Count; ++i)
            {
                m_trophys[i].Toggle.interactable = false;
                m_trophys[i].Toggle.isOn = false;
                m_trophys[i].gameObject.SetActive(false);
            }

            m_isSettingInfos = false;
        }

        /// <summary>
        /// In a toggle group, switching slots turns the old one off and the new one on. The off
        /// event is ignored unless no toggle remains on, so null is reported only when the
        /// selection is really cleared.
        /// </summary>
        private void OnPedestalToggleChanged(Pedestal pedestal)
        {
            if (m_isSettingInfos)
            {
                return;
            }

            if (pedestal.Toggle.isOn)
            {
                m_selectedPedestal = pedestal.PedestalCusto;
                OnPedestalSelected.SafeInvoke(m_selectedPedestal);
            }
            else if (!m_pedestalToggleGroup.AnyTogglesOn())
            {
                m_selectedPedestal = null;
                OnPedestalSelected.SafeInvoke(null);
            }
        }


        /// <summary>
        /// Applies the same rule as for pedestals to the trophy grid.
        /// </summary>
        private void OnTrophyToggleChanged(Trophy trophy)
        {
            if (m_isSettingInfos)
            {
                return;
            }

            if (trophy.Toggle.isOn)
            {
                m_selectedTrophy = trophy.TrophyCusto;
                OnTrophySelected.SafeInvoke(m_selectedTrophy);
            }
            else if (!m_trophyToggleGroup.AnyTogglesOn())
            {
                m_selectedTrophy = null;
                OnTrophySelected.SafeInvoke(null);
            }
        }
    }
}
