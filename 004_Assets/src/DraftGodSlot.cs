/*
 * Drives a slot-machine style card that lands on a god and moves between the Closed, Selected,
 * Discarded and Jackpot animator states. initGodList builds a vertical reel of god images, each
 * with a blurred overlay child. setState sets the sprites and name, then gotoState picks a trigger
 * or a direct Play from the previous and the new state. OnLaunchScrolling tweens the reel so it
 * stops on the chosen god after a set number of full turns, and uses the scroll speed to drive
 * blur, speed lines and shake. It ends by firing ClosedToSelectedEnd. The private *Finished
 * methods pass animation ends on to the public callbacks.
 */
using Pelnerix.Framework.i18n;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Audio;
using Pelnerix.Framework.Helpers.Extensions;

public class DraftGodSlot : MonoBehaviour, IPointerClickHandler
{
    public enum State
    {
        /// <summary>
        /// None is the default value of m_state, so a new slot starts with no state.
        /// </summary>
        None, Closed, Selected, Discarded, Jackpot
    };

    [SerializeField]
    private Animator m_animator;
    [SerializeField]
    private Image m_crossImage;
    [SerializeField]
    private Image m_godPictoImage;
    [SerializeField]
    private Image m_godDeckImage;
    [SerializeField]
    private Text m_godName;
    [SerializeField]
    private SpriteRenderer m_speedLines;
    [SerializeField]
    private ShakeObject m_scrollingShakeObject;

    [SerializeField]
    [Header("Tint")]
    private Color m_tintColor;
    [SerializeField]
    private Graphic[] m_graphicTint;
    [SerializeField]
    private SpriteRenderer[] m_spriteTint;

    /// <summary>
    /// Raised only when both Interactable and AllowClick are true.
    /// </summary>
    public Action OnClick;
    /// <summary>
    /// Filled in the same order as m_godList, so an index into the gods is also an index into these
    /// images.
    /// </summary>
    private List<Image> m_godListImages = new List<Image>();
    private List<Image> m_godBlurredListImages = new List<Image>();
    [SerializeField]
    [Header("List")]
    private RectTransform m_godListParent;
    [SerializeField]
    private Image m_godListImagePrefab;
    [SerializeField]
    private DraftGodSlotResources m_resources;

    private God[] m_godList;
    private God m_selectedGod;
    /// <summary>
    /// Scroll offset from the previous tween tick; the gap to the current offset gives the scroll
    /// speed.
    /// </summary>
    private float m_previousScrollingPos = 0.0f;

    private State m_state;
    private bool m_interractable = true;
    private bool m_allowClick = true;

    public Action OnSelectedAnimFinished;
    public Action OnClosedAnimFinished;
    public Action OnJackpotAnimFinished;

    // Unity events broadcasting
    [HideInInspector]
    public UnityEngine.Events.UnityEvent OnSlotMachineTurning;
    [HideInInspector]
    public UnityEngine.Events.UnityEvent OnSlotMachineErasing;
    [HideInInspector]
    public UnityEngine.Events.UnityEvent OnSlotMachineSelected;

    //----------------------------------------------------------
    // GODS SELECTION AND TRIGGERING
    //----------------------------------------------------------

    public bool Interactable { set { m_interractable = value; } }
    public bool AllowClick { set { m_allowClick = value; } }

    public State CurrentState { get { return m_state; } }

    void Awake()
    {
        // Hides the template so only the clones made in initGodList show, each turned on
        // explicitly.
        m_godListImagePrefab.gameObject.SetActive(false);
    }

    void OnEnable()
    {
        // UpdateAnimState does nothing while the object is inactive, so the stored state is
        // replayed immediately on each enable to bring the animator back in line.
        UpdateAnimState(m_state, true);
    }

    public void initGodList(God[] gods)
    {
        m_godList = gods;

        for (int i = 0; i < gods.Length; i++)
        {
            Image image = Instantiate(m_godListImagePrefab);
            image.sprite = GameSingleton.Instance.GodUIAssetDictionnary.GetCommonAsset(gods[i], GodCommonUIAssetType.GodSelection);
            image.transform.SetParent(m_godListParent, false);
            image.gameObject.SetActive(true);

            // Expects the prefab's first child to carry the Image used for the blurred version.
            Image imageBlurred = image.transform.GetChild(0).GetComponent<Image>();
            imageBlurred.sprite = GameSingleton.Instance.GodUIAssetDictionnary.GetCommonAsset(gods[i], GodCommonUIAssetType.GodSelectionBlurred);

            m_godListImages.Add(image);
            m_godBlurredListImages.Add(imageBlurred);
        }
        // Places the new images for the reel's current scroll offset.
        updateGodImagesPositions();
        
    }

    /// <summary>
    /// Regular switch of state.
    /// </summary>
    /// <param name="god">The new god to show</param>
    /// <param name="state">The new state to go to</param>
    /// <param name="immediate">If true, will be consider already played even if there is an animation</param>
    public void setState(God god, State state, bool immediate)
    {
        // Update objects
        m_selectedGod = god;
        // For God.None the previous sprites are kept; only the name text is updated.
        if (god != God.None)
        {
            GodUIAssetDictionnary godUIAsset = GameSingleton.Instance.GodUIAssetDictionnary;
            m_godPictoImage.sprite = godUIAsset.GetCommonAsset(god, GodCommonUIAssetType.GodSelection);
            m_godDeckImage.sprite = godUIAsset.GetCommonAsset(god, GodCommonUIAssetType.DeckSelection);
        }
        m_godName.text = god.DisplayedText().ToUpper(CultureInfo.InvariantCulture);

        // Update state
        gotoState(state, immediate);
    }

    /// <summary>
    /// Update the state without any modification to its visual.
    /// </summary>
    /// <param name="state">The new state to go to</param>
    /// <param name="immediate">If true, will be consider already played even if there is an animation</param>
    public void gotoState(State state, bool immediate = false)
    {
        // Runs before m_state is assigned because UpdateAnimState reads m_state as the previous
        // state to choose a transition. If the object is inactive, m_state still changes and
        // OnEnable plays the state later.
        UpdateAnimState(state, immediate);
        m_state = state;
    }

    private void UpdateAnimState(State state, bool immediate)
    {
        if (!gameObject.activeInHierarchy) return;

        // Every state change hides the speed lines and blur, whatever a scroll left behind.
        updateSpeedLinesValue(0f);
        // Clears pending triggers so a leftover one cannot fire after the transition chosen below.
        m_animator.ResetTrigger("SelectedToDiscarded");
        m_animator.ResetTrigger("SelectedToClosed");
        m_animator.ResetTrigger("ClosedToSelected");
        m_animator.ResetTrigger("ClosedToSelectedEnd");
        m_animator.ResetTrigger("DiscardedToClosed");
        m_animator.ResetTrigger("JackpotToClosed");

        switch (state)
        {
            case State.Closed:
                // Immediate jumps straight to the Closed pose without a transition.
                if (immediate)
                {
                    m_animator.Play("Closed", 0, 0f);
                }
                else
                {
                    switch (m_state) // Switch according to previous state to know which animation to use
                    {
                        case State.Selected:
                            m_animator.SetTrigger("SelectedToClosed");
                            break;
                        case State.Discarded:
                            m_animator.SetTrigger("DiscardedToClosed");
                            break;
                        case State.Jackpot:
                            m_animator.SetTrigger("JackpotToClosed");
                            break;
                        default:
                            m_animator.Play("Closed", 0, 0f);
                            break;
                    }
                }
                break;
            case State.Selected:
                // Only Closed to Selected uses a trigger; an immediate change or any other
                // previous state jumps straight to the pose.
                if (m_state == State.Closed && !immediate)
                {
                    m_animator.SetTrigger("ClosedToSelected");
                }
                else
                {
                    m_animator.Play("Selected", 0, 0f);
                }
                break;
            case State.Discarded:
                // Only Selected to Discarded uses a transition; any other case snaps to Discarded.
                if (m_state == State.Selected && !immediate)
                {
                    m_animator.SetTrigger("SelectedToDiscarded");
                }
                else
                {
                    m_animator.Play("Discarded", 0, 0f);
                }
                break;
            case State.Jackpot:
                // An immediate Jackpot shows the Selected pose, because the Jackpot clip is the
                // animation itself.
                if (immediate)
                {
                    m_animator.Play("Selected", 0, 0f);
                }
                else
                {
                    m_animator.Play("Jackpot", 0, 0f);
                }
                break;
        }
    }

    public void OnDiscarding()
    {
        if (OnSlotMachineErasing != null)
            OnSlotMachineErasing.Invoke();
    }

    public void OnTurning()
    {
        if (OnSlotMachineTurning != null)
            OnSlotMachineTurning.Invoke();
    }

    public void OnSelected()
    {
        if (OnSlotMachineSelected != null)
            OnSlotMachineSelected.Invoke();
    }

    private void OnTransitionToSelectedFinished()
    {
        OnSelectedAnimFinished.SafeInvoke();
    }

    private void OnSelectedToClosedFinished()
    {
        OnClosedAnimFinished.SafeInvoke();
    }

    private void OnDiscardedToClosedFinished()
    {
        OnClosedAnimFinished.SafeInvoke();
    }

    private void OnJackpotFinished()
    {
        OnJackpotAnimFinished.SafeInvoke();
    }

    //----------------------------------------------------------
    // GODS ANIMATIONS
    //----------------------------------------------------------

    // Scrolling animation
    void OnLaunchScrolling()
    {
        // A god missing from the list gives -1, and the reel then does not scroll.
        int selectedIndex = m_godList.ToList().IndexOf(m_selectedGod);

        if (selectedIndex < 0) return;

        float imageHeight = m_godListImagePrefab.rectTransform.rect.height;
        // Distance to travel is full turns plus the god's index, in slot heights. With 2 turns, 5
        // gods, index 3, height 100 and spacing 20: (2*5+3)*120 = 1560.
        float selectedGodPosition = (m_resources.m_minScrollingTurn * m_godList.Length + selectedIndex) * (imageHeight + m_resources.m_spaceBetweenGod);

        m_previousScrollingPos = 0;
        m_scrollingShakeObject.shake = true;
        m_scrollingShakeObject.m_animation = 0;

        // Stops any running tween on this object so two scrolls don't fight over the reel
        // position.
        LeanTween.cancel(gameObject);
        LeanTween.value(gameObject, (float val) =>
        {
            // Update position, blur and shake
            float scrollingPos = Mathf.LerpUnclamped(0, -selectedGodPosition, val);
            m_godListParent.anchoredPosition = new Vector2(m_godListParent.anchoredPosition.x, scrollingPos);
            updateGodImagesPositions();
            float diff = Mathf.Abs(scrollingPos - m_previousScrollingPos);
            // Speed is this tick's pixel movement times deltaTime over the max speed, clamped to
            // 0..1. For example, 30 px at 0.016 s with a max of 1 gives 0.48.
            float currentSpeed = Mathf.Clamp01(diff * Time.deltaTime / m_resources.m_maxScrollingBlurSpeed);
            m_previousScrollingPos = scrollingPos;
            updateSpeedLinesValue(currentSpeed);
            m_scrollingShakeObject.Factor = currentSpeed;
            m_scrollingShakeObject.m_animation = val;
        }, 0, 1, m_resources.m_scrollingDuration).setEase(m_resources.getRandomScrollingAnimationCurve())
        .setOnComplete(() =>
        {
            // The animator then finishes the Selected transition; speed lines stay as they were
            // until the next state change clears them.
            m_animator.SetTrigger("ClosedToSelectedEnd");
            m_scrollingShakeObject.shake = false;
            m_scrollingShakeObject.m_animation = 1;
        });
    }

    //----------------------------------------------------------
    // TINT
    //----------------------------------------------------------

    private void OnDidApplyAnimationProperties()
    {
        // Sets every listed Graphic and SpriteRenderer to m_tintColor, replacing whatever color
        // they had.
        for (int i = 0; i < m_graphicTint.Length; ++i)
        {
            m_graphicTint[i].color = m_tintColor;
        }
        for (int i = 0; i < m_spriteTint.Length; ++i)
        {
            m_spriteTint[i].color = m_tintColor;
        }
    }

    //----------------------------------------------------------
    // SPEED LINES
    //----------------------------------------------------------

    private void updateSpeedLinesValue(float speed)
    {
        // A speed at or near zero hides both the speed lines and every blurred overlay.
        bool active = speed > Mathf.Epsilon;
        m_speedLines.WithAlpha(speed);
        m_speedLines.material.SetFloat("_Evolution", speed);
        m_speedLines.gameObject.SetActive(active);

        // The blurred overlays fade in with speed, for example half opacity at speed 0.5.
        Color blurColor = new Color(1, 1, 1, speed);
        for (int i = 0; i < m_godBlurredListImages.Count; ++i)
        {
            m_godBlurredListImages[i].color = blurColor;
            m_godBlurredListImages[i].gameObject.SetActive(active);
        }
    }

    //----------------------------------------------------------
    // GODS IN LIST
    //----------------------------------------------------------

    // This method recalculate the image positions so they keep a global vertical position on their rectTransform
    private void updateGodImagesPositions()
    {
        // Each image is placed on the loop of the reel that holds the current offset. Any image
        // already scrolled fully past is pushed one loop further, so the reel repeats endlessly.
        // With 5 gods, slots of 120 and an offset of 1560, the loop length is 600 and the index is
        // 2. Image 0 passes its threshold of 1320 and moves to 1800. Image 3 sits at 1560, exactly
        // in view.
        float currentScrollingPosition = Mathf.Abs(m_godListParent.anchoredPosition.y);
        float imageHeight = m_godListImagePrefab.rectTransform.rect.height;
        float globalListHeight = m_godList.Length * (imageHeight + m_resources.m_spaceBetweenGod);
        int scrollingIndex = Mathf.FloorToInt(currentScrollingPosition / globalListHeight);
        for (int i = 0; i < m_godListImages.Count; ++i)
        {
            float localPosition = i * (imageHeight + m_resources.m_spaceBetweenGod);
            float scrollingPosition = scrollingIndex;

            if (currentScrollingPosition > scrollingPosition * globalListHeight + localPosition + imageHeight + m_resources.m_spaceBetweenGod)
                ++scrollingPosition;

            m_godListImages[i].rectTransform.anchoredPosition = new Vector2(0, scrollingPosition * globalListHeight + localPosition);
        }
    }

    //----------------------------------------------------------
    // INPUT CALLBACKS
    //----------------------------------------------------------

    public void OnPointerClick(PointerEventData eventData)
    {
        // Both flags must be true; either one alone blocks the click.
        if (m_interractable && m_allowClick)
        {
            OnClick.SafeInvoke();
        }
    }
}
