/*
 * Tab bar of seven offering-type toggles in one toggle group. Each toggle gets a translated label
 * and a listener that reports its type through OnSelectionChanged when it turns on. Each also gets
 * a Counter child showing how many newly owned offerings of that type exist. Counters are
 * refreshed once at setup and again whenever OfferingsManager reports an offering state change, a
 * subscription held from Awake until OnDestroy.
 */
using com.pelnerix.omg.data;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Offerings;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class OfferingMenu : ToggleGroup
{

    [SerializeField] private ToggleAnimated m_btnStory;
    [SerializeField]
    private ToggleAnimated m_btnPuzzle;
    [SerializeField] private ToggleAnimated m_btnBooks;
    [SerializeField]
    private ToggleAnimated m_btnVideo;
    [SerializeField] private ToggleAnimated m_btnTreasure;
    [SerializeField] private ToggleAnimated m_btnEliacube;
    [SerializeField] private ToggleAnimated m_btnQuest;

    [SerializeField]
    [Space(10)]
    private Counter m_counterPrefab;

    public System.Action<OfferingType> OnSelectionChanged;



    readonly System.Collections.Generic.IDictionary<OfferingType, Counter> m_counters = new System.Collections.Generic.Dictionary<OfferingType, Counter>();

    protected override void Awake()
    {
        base.Awake();
        InitializeToggle(m_btnStory, OfferingType.Story);
        InitializeToggle(m_btnPuzzle, OfferingType.Puzzle);
        InitializeToggle(m_btnBooks, OfferingType.Book);
        InitializeToggle(m_btnVideo, OfferingType.Video);
        InitializeToggle(m_btnTreasure, OfferingType.Treasure);
        InitializeToggle(m_btnEliacube, OfferingType.Eliacube);
        InitializeToggle(m_btnQuest, OfferingType.Quest);

        m_btnStory.UpdateAnimatorState(false);

        OmgMain.OfferingsManager.OnOfferingStateChanged += RefreshCounter;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        OmgMain.OfferingsManager.OnOfferingStateChanged -= RefreshCounter;
    }

    void InitializeToggle(ToggleAnimated toggle, OfferingType type)
    {
        toggle.GetComponentInChildren<Text>().text = i18n.DisplayedText(type);
        toggle.group = this;
        toggle.OnToggleReallyChanged.AddListener(selected =>
        {
            // Only the toggle turning on reports its type; the one turning off is ignored.
            if (selected)
                OnSelectionChanged.SafeInvoke(type);
        });
        // The counter must be stored before RefreshCounter runs, because RefreshCounter looks it
        // up in m_counters.
        m_counters[type] = CreateCounter(toggle);
        RefreshCounter(type);
    }

    public void Select(OfferingType type)
    {
        // CreateCounter parented the counter under its toggle, so GetComponentInParent climbs back
        // to that toggle. A type with no toggle here throws KeyNotFoundException.
        m_counters[type].GetComponentInParent<ToggleAnimated>().isOn = true;
    }


    Counter CreateCounter(Toggle parent)
    {
        var counter = Instantiate(m_counterPrefab);
        counter.transform.SetParent(parent.transform, new Vector3(100f, 50f, 0), Vector3.one);
        // The counter starts at zero; InitializeToggle sets the real count right after.
        counter.Initialize(99, 0);
        counter.SetValue(0);
        return counter;
    }

    void RefreshCounter(OfferingId id, OfferingStatus status)
    {
        // The status argument is unused; the changed offering's type picks which counter to
        // refresh, and unknown ids are ignored.
        var offering = OmgMain.OfferingsManager.Get(id);

        if (offering == null)
            return;
        
        RefreshCounter(offering.Type);
    }

    public void RefreshCounter(OfferingType type)
    {
        // A type with no toggle returns null and is skipped, so state changes for it update
        // nothing.
        var counter = m_counters.GetIfExists(type, null);
        if (counter != null)
        {
            var count = OmgMain.OfferingsManager.CountNewlyOwnedOfType(type);
            counter.SetValue(count);
        }
    }
}
