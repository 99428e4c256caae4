/*
 * Turn countdown display. The fill of two images shows the fraction of turn time left, and the
 * sprite colour depends on mode and side. InitTimer resets to full and stopped. StartTimer runs a
 * normal countdown. StartCountdown switches to alert mode, shows the wink image and resumes
 * partway through. StopTimer freezes the display. Two sound objects play by being activated: the
 * five-second one when Update finds less than 5 s left, and the end-turn alert in StartCountdown.
 */
using UnityEngine;
using UnityEngine.UI;

public class TurnTimer : MonoBehaviour 
{
    [SerializeField]
    private Image m_handleImage;
    [SerializeField]
    private Image m_winkImage;

    [HeaderAttribute("Resources")]
    [SerializeField]
    private Sprite m_blueHandleSprite;
    [SerializeField]
    private Sprite m_orangeHandleSprite;
    [SerializeField]
    private Sprite m_pinkHandleSprite;

    [HeaderAttribute("Sound")]
    [SerializeField]
    private GameObject m_5SecondsRemainingSoundObject;
    [SerializeField]
    private GameObject m_alertEndTurnSoundObject;

    /// <summary>
    /// Seconds counted since the turn started, and the turn length in seconds.
    /// </summary>
    private float m_timeElapsed;
    private float m_maxTime;
    private bool m_isPlaying; //true while the countdown is going, false when turn is over

    /// <summary>
    /// Also gates the wink image in setMode.
    /// </summary>
    private bool m_showHandle = true;
    /// <summary>
    /// Setting true shows the wink image even in normal mode until the next setMode.
    /// </summary>
    public bool ShowHandle {
        set {
            m_showHandle = value;
            m_handleImage.gameObject.SetActive(value);
            m_winkImage.gameObject.SetActive(value);
        }
    }

    private Mode m_mode;
    private FightSide m_side = FightSide.Allied;

    private float m_value;
    /// <summary>
    /// Fill fraction written to both images. It is stored so Start can apply it again.
    /// </summary>
    public float value {
        get { return m_value; }
        set {
            m_handleImage.fillAmount = value;
            m_winkImage.fillAmount = value;

            m_value = value;
        }
    }

    /// <summary>
    /// Both sounds start silent.
    /// </summary>
    private void Awake() {
        m_5SecondsRemainingSoundObject.SetActive(false);
        m_alertEndTurnSoundObject.SetActive(false);
    }

    /// <summary>
    /// Silences the sounds but keeps the timer state.
    /// </summary>
    private void OnDisable() {
        SetAlertEndTurnSound(false);
        SetFiveSecondsRemainingSound(false);
    }

    void Start()
    {
        setMode(m_mode);
        value = m_value;
    }

    /// <summary>
    /// Example: with a 30 s turn and 12 s elapsed, the fill is 1 - 12/30 = 0.6, and past 30 s it
    /// clamps to 0. A length of 0 or less forces the fill to 0 and avoids dividing by zero. The
    /// timer never stops itself, and the five-second sound stays on after time runs out.
    /// </summary>
    void Update() {
        if (m_isPlaying) {
            m_timeElapsed += Time.deltaTime;
            if (m_maxTime <= 0) {
                value = 0;
            } else {
                value = Mathf.Clamp01(1 - m_timeElapsed / m_maxTime);
            }
            if (m_maxTime - m_timeElapsed < 5)
            {
                SetFiveSecondsRemainingSound(true);
            }
        }
    }

    /// <summary>
    /// side sets the normal-mode colour: blue for Allied, pink otherwise.
    /// </summary>
    public void InitTimer(FightSide side) {
        m_side = side;
        setMode(Mode.Normal);
        value = 1;
        m_isPlaying = false;
    }

    public void StartTimer(float seconds) {
        setMode(Mode.Normal); //alert mode only show at the end of the faction timer
        m_timeElapsed = 0;
        m_maxTime = seconds;
        m_isPlaying = true;

        SetFiveSecondsRemainingSound(false);
        SetAlertEndTurnSound(false);
    }

    /// <summary>
    /// Example: turnTime 30 and timeRemaining 8 give 22 s elapsed and a fill of about 0.27. With
    /// under 5 s left, the next Update also starts the five-second sound.
    /// </summary>
    public void StartCountdown(float timeRemaining, float turnTime) {
        setMode(Mode.Alert);
        m_maxTime = turnTime;
        m_timeElapsed = m_maxTime - timeRemaining;
        m_isPlaying = true;

        SetFiveSecondsRemainingSound(false);
        SetAlertEndTurnSound(true);
    }

    public void StopTimer() {
        m_isPlaying = false;

        SetFiveSecondsRemainingSound(false);
        SetAlertEndTurnSound(false);
    }

    /// <summary>
    /// Alert mode uses orange for both sides and shows the wink image when ShowHandle allows it.
    /// </summary>
    private void setMode(Mode mode) {
        m_mode = mode;
        m_winkImage.gameObject.SetActive(mode == Mode.Alert && m_showHandle);
        if (mode == Mode.Alert) {
            m_handleImage.sprite = m_orangeHandleSprite;
            m_winkImage.sprite = m_orangeHandleSprite;
        } else {
            if (m_side == FightSide.Allied) {
                m_handleImage.sprite = m_blueHandleSprite;
                m_winkImage.sprite = m_blueHandleSprite;
            } else {
                m_handleImage.sprite = m_pinkHandleSprite;
                m_winkImage.sprite = m_pinkHandleSprite;
            }
        }
    }

    /// <summary>
    /// Changes the object only on a real change, so Update can call this every frame without
    /// effect.
    /// </summary>
    void SetFiveSecondsRemainingSound(bool value)
    {
        if (m_5SecondsRemainingSoundObject.activeSelf == value)
            return;
        m_5SecondsRemainingSoundObject.SetActive(value);
    }

    void SetAlertEndTurnSound(bool value)
    {
        if (m_alertEndTurnSoundObject.activeSelf == value)
            return;
        m_alertEndTurnSoundObject.SetActive(value);
    }

    private enum Mode
    {
        Normal,
        Alert
    }
}
