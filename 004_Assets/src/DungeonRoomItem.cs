/*
 * Displays one room of a dungeon: its number, name, illustration, card progress and a rules panel
 * that the rules button toggles. Initialize stores the state model and room, then UpdateCardCount
 * reads owned and maximum card counts from them, so Initialize has to run first. Opening the rules
 * dims every graphic outside the rules object to dark grey, stops the progression particle and
 * raises OnRulesOpen. A click outside the rules button closes the panel again. SetLocked greys the
 * room out through a lock material and hides its buttons.
 */
using Pelnerix.Framework.i18n;
using System;
using System.Globalization;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.Extensions;
using Assets.Code.Core.UI;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class DungeonRoomItem : MonoBehaviour
{
    [SerializeField]
    private Text m_dungeonNameText;
    [SerializeField]
    private Text m_roomNameText;
    [SerializeField]
    private Text m_roomIdText;
    [SerializeField]
    private Image m_roomImage;
    [SerializeField]
    private Image m_lockedImage;
    [SerializeField]
    private Material m_lockMaterial;
    [SerializeField]
    private Button m_progressionButton;
    [SerializeField]
    private Button m_rulesButton;
    [SerializeField]
    private Text m_rulesText;
    [SerializeField]
    private GameObject m_rulesGameObject;
    [SerializeField]
    private GameObject m_rulesContentGameObject;
    [SerializeField]
    private DungeonCardProgression m_cardProgression;
    [SerializeField, HideInInspector]
    private UnityEngine.Events.UnityEvent OnRulesOpen;
    [SerializeField, HideInInspector]
    private UnityEngine.Events.UnityEvent OnRulesClose;

    /// <summary>
    /// Filled lazily by SetLocked and then kept for later calls.
    /// </summary>
    protected AffectedGraphicMaterial[] m_affectedMaterials;
    /// <summary>
    /// Cached on the first ApplyColor call, so graphics added after that are never recoloured.
    /// </summary>
    protected Graphic[] m_graphics;

    public Action OnProgressionClick;

    private DungeonStateModel m_stateModel;
    private DungeonStateModel.Room m_room;

    /// <summary>
    /// The rules content's active flag is the only record of whether the rules are open.
    /// </summary>
    private bool RulesOpened
    {
        get
        {
            return this.m_rulesContentGameObject.activeSelf;
        }
        set
        {
            // Setting the current value does nothing, so the colour change, particle change and
            // open/close events fire only on a real change.
            if (value == m_rulesContentGameObject.activeSelf)
            {
                return;
            }

            SetRulesVisibles(value);
        }
    }

    #region JetBrains

    [JetBrains.Annotations.UsedImplicitly]
    private void Awake()
    {
        // Mirrors the button's world x across zero, for example 120 becomes -120, and sets z to 0
        // because only x and y are passed.
        this.m_rulesButton.transform.position = new Vector3(-this.m_rulesButton.transform.position.x, this.m_rulesButton.transform.position.y);
        var tRT = m_rulesButton.GetComponent<RectTransform>();
        tRT.SetHeight(100);
        tRT.SetWidth(100);
        // The rules start closed, so RulesOpened is false until the button is pressed.
        this.m_rulesContentGameObject.gameObject.SetActive(false);

        m_progressionButton.onClick.AddListener(() => OnProgressionClick.SafeInvoke());

        m_rulesButton.onClick.AddListener(() =>
        {
            // The button toggles the panel, and Update leaves clicks on this button to this
            // handler.
            this.RulesOpened = !this.RulesOpened;
        });
    }

    [JetBrains.Annotations.UsedImplicitly]
    private void Update()
    {
        // The outside-click check runs only while the rules are open.
        if (this.RulesOpened == false)
        {
            return;
        }

        // The button's transform is excluded so that a press on it is handled only by its own
        // toggle listener.
        EventsUtils.ClickAnyWhereExcept(this.m_rulesButton.transform, () => { this.RulesOpened = false; }, false);
    }
    #endregion

    public void SetDungeonName(string name)
    {
        if (this.m_dungeonNameText != null)
        {
            this.m_dungeonNameText.text = name.ToUpper(CultureInfo.InvariantCulture);
        }
    }

    public void SetLocked(bool locked)
    {
        // Each reference is null-checked, so a prefab that lacks a canvas group, button or lock
        // image can still be locked.
        var lCanvasGroup = this.GetComponent<CanvasGroup>();
        if (lCanvasGroup != null)
        {
            lCanvasGroup.interactable = !locked;
        }

        if (this.m_progressionButton != null)
        {
            this.m_progressionButton.gameObject.SetActive(!locked);
        }

        if (this.m_rulesButton != null)
        {
            this.m_rulesButton.gameObject.SetActive(!locked);
        }

        if (this.m_lockedImage != null)
        {
            this.m_lockedImage.gameObject.SetActive(locked);
        }

        // Also collects components on inactive children, because the true argument includes them.
        if (this.m_affectedMaterials == null)
        {
            this.m_affectedMaterials = this.GetComponentsInChildren<AffectedGraphicMaterial>(true);
        }

        // Passing null makes ApplyEffectMaterial reset every material, so unlocking undoes the
        // lock effect.
        this.ApplyEffectMaterial(locked ? this.m_lockMaterial : null);
    }

    public DungeonStateModel.Room Room
    {
        get
        {
            return this.m_room;
        }
    }

    /// <summary>
    /// The index is only the displayed room number; callers pass the zero-based position plus one.
    /// </summary>
    public void Initialize(DungeonStateModel stateModel, DungeonStateModel.Room room, int index, Sprite sprite)
    {
        this.m_stateModel = stateModel;
        this.m_room = room;

        this.m_roomIdText.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.UI_DUNGEON_LEVEL, index);
        this.m_roomNameText.text = i18n.DisplayedName(m_room.Data);
        this.m_rulesText.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.DUNGEON_RULES_INFOS, i18n.DisplayedRules(m_room.Data));
        this.m_roomImage.sprite = sprite;
        // Resizes the image to the sprite's own pixel size, so each illustration keeps its
        // proportions.
        this.m_roomImage.SetNativeSize();

        // Relies on the model and room stored just above.
        UpdateCardCount();
    }

    /// <summary>
    /// Can be called again after card counts change to refresh the progression widget.
    /// </summary>
    public void UpdateCardCount()
    {
        var lOwned = m_stateModel.GetOwnedCardCountFor(this.m_room.Data.RoomId);
        var lMax = m_stateModel.MaxCardByDungeonRoom;

        this.m_cardProgression.setInfo(lOwned, lMax);
    }

    /// <summary>
    /// Throws if SetLocked has not run yet, because only SetLocked fills m_affectedMaterials.
    /// </summary>
    private void ApplyEffectMaterial(Material mat)
    {
        var length = m_affectedMaterials.Length;
        if (mat == null)
        {
            for (int i = 0; i < length; i++)
            {
                m_affectedMaterials[i].ResetMaterial();
            }
        }
        else
        {
            for (int i = 0; i < length; i++)
            {
                m_affectedMaterials[i].Apply(mat);
            }
        }
    }

    private void ApplyColor(Color color)
    {
        if (m_graphics == null)
        {
            m_graphics = this.GetComponentsInChildren<Graphic>(true);

            // Removes the rules panel's own graphics, so the rules stay at full colour while
            // everything else dims.
            m_graphics = m_graphics.Except(m_rulesGameObject.GetComponentsInChildren<Graphic>(true)).ToArray();
        }

        for (int i = 0; i < m_graphics.Length; i++)
        {
            m_graphics[i].color = color;
        }
    }

    private void SetRulesVisibles(bool value)
    {
        m_rulesContentGameObject.SetActive(value);

        // Opening dims to 30% grey at full opacity; closing restores white, which leaves the
        // graphics' colours untinted.
        ApplyColor(value ? new Color(0.3f, 0.3f, 0.3f, 1) : Color.white);

        // The particle plays only while the rules are closed.
        m_cardProgression.PlayParticle(!value);

        if (value)
        {
            OnRulesOpen.SafeInvoke();
        }
        else
        {
            OnRulesClose.SafeInvoke();
        }
    }
}
