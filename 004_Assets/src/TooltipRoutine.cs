/*
 * Shows a tutorial tooltip at a world position, above a view or summon, or on a card. It keeps the
 * tooltip open until a timer runs out or the blocker is clicked, then closes it. The public
 * Execute overloads work out a position, build the tooltip and reach the TooltipUI overload, which
 * runs the work as a coroutine on the game singleton. Per-run state is kept in fields, so a second
 * run on the same instance overwrites the first one's state. ForceStop ends a run early from
 * outside.
 */
using System.Collections;

using UnityEngine;
using UnityEngine.UI;

using Assets.Code.Game.Events;


public class TooltipRoutine
{
    private bool           m_stop;
    private bool           m_cleaned;
    private float          m_duration;
    private TooltipUI      m_tooltipUI;
    /// <summary>
    /// A value of -1 means the timer hasn't started, and NeedsToStop ignores the duration until
    /// StartTimer records a real time.
    /// </summary>
    private float          m_startTime = -1;
    private bool           m_withBlocker;
    private bool           m_isRunning;

    public bool IsRunning
    {
        get { return m_isRunning; }
    }

    public IEnumerator Execute(string text, DofusView dofusView, TooltipFactory.TooltipUISide side = TooltipFactory.TooltipUISide.Top, float duration = 8.0f, bool withBlocker = true)
    {
        if (dofusView == null)
        {
            Debug.LogError("dofus is null");
            yield break;
        }
        var WorldPos = dofusView.transform.position;
        // Only the Top side lifts the anchor by the view height; other sides use the view's own
        // position.
        if (side == TooltipFactory.TooltipUISide.Top)
            WorldPos.y += dofusView.Height;
        yield return Execute(text, WorldPos, side, duration, withBlocker);
    }

    public IEnumerator Execute(string text, SummonController summonController, TooltipFactory.TooltipUISide side = TooltipFactory.TooltipUISide.Top, float duration = 8.0f, bool withBlocker = true)
    {
        if (summonController == null)
        {
            Debug.LogError("summon is null");
            yield break;
        }
        // Waits one frame at a time until the summon's clip is loaded, and only then reads its top
        // bound.
        while (!summonController.MovieClip.isLoaded)
        {
            yield return null;
        }
        var WorldPos = summonController.GetTopBoundPos();
        yield return Execute(text, WorldPos, side, duration, withBlocker);
    }

    public IEnumerator Execute(CardView cardView, string text, bool withBlocker = true)
    {
        var tooltip = DisplayUITooltip(text, Vector3.zero, TooltipFactory.TooltipUISide.Top);
        tooltip.transform.SetParent(cardView.Visual.transform, false);
        // Dividing by the card's x scale cancels the card's scaling; for example, a card scale of
        // 0.5 gives the tooltip a scale of 2.
        tooltip.transform.localScale = Vector3.one / cardView.transform.localScale.x;
        tooltip.transform.localPosition = new Vector3(0, 939, 0);

        yield return new TooltipRoutine().Execute(tooltip, 8.0f, true);
    }

    public IEnumerator Execute(string text, Vector3 worlPos, TooltipFactory.TooltipUISide side = TooltipFactory.TooltipUISide.Top, float duration = 8.0f, bool withBlocker = true)
    {
        var tooltip = DisplayUITooltip(text, worlPos, side);
        yield return Execute(tooltip, duration, withBlocker);
    }

    private TooltipUI DisplayUITooltip(string text, Vector3 worldPosition, TooltipFactory.TooltipUISide side)
    {
        TooltipUI tooltip = Object.Instantiate<TooltipUI>(OmgMain.TooltipFactory.getTooltip(side));
        tooltip.transform.SetParent(OmgMain.FrontGameUI.TooltipParent, false);
        // Takes the target's x and y but keeps the tooltip parent's z.
        tooltip.transform.position = worldPosition.WithZ(OmgMain.FrontGameUI.TooltipParent.position.z);
        // The tooltip destroys itself only after it reports that its close is complete, so Clean
        // only needs to call Close.
        tooltip.OnCloseComplete += delegate(){ Object.Destroy(tooltip.gameObject); };
        tooltip.setInfo(text);
        return tooltip;
    }

    public IEnumerator Execute(TooltipUI tooltip, float duration = 8.0f, bool withBlocker = true)
    {
        // The coroutine runs on the game singleton. When withBlocker is false, the caller returns
        // at once and the tooltip closes on its own timer.
        Coroutine coroutine = GameSingleton.Instance.StartCoroutine(_Execute(tooltip, duration, withBlocker));
        if (withBlocker)
        {
            yield return coroutine;
        }
    }

    private IEnumerator _Execute(TooltipUI tooltip, float duration = 8.0f, bool withBlocker = true)
    {
        m_tooltipUI = tooltip;
        m_isRunning = true;
        m_cleaned = false;
        m_stop = false;
        m_withBlocker = withBlocker;
        m_duration = duration;

        var blocker = TutoManager.Instance.Ui.Blocker;
        if (m_withBlocker)
        {
            blocker.gameObject.SetActive(true);
            blocker.onClick.AddListener(onDialogClick);
        }
        else
            blocker.gameObject.SetActive(false);

        tooltip.Open();

        // Match tooltips stay hidden while this tooltip runs, and the earlier setting is restored
        // at the end.
        bool oldShowTooltipValue = OmgMain.MatchTooltipFactory.ShowTooltips;
        OmgMain.MatchTooltipFactory.ShowTooltips = false;

        StartTimer();
        // Checked once per frame. NeedsToStop also resets the game event executor's timeout, so a
        // long wait here doesn't run into that timeout.
        while (!NeedsToStop()) {
            yield return null;
        }

        if (m_withBlocker)
        {
            blocker.gameObject.SetActive(false);
            blocker.onClick.RemoveListener(onDialogClick);
        }

        Clean();

        // Waits 0.3 seconds after closing before it restores match tooltips and marks the routine
        // finished.
        yield return new WaitForSeconds(0.3f);

        OmgMain.MatchTooltipFactory.ShowTooltips = oldShowTooltipValue;
        m_isRunning       = false;
    }

    private void Clean()
    {
        // This guard makes Close run only once, whether the tooltip ends by timer, click or
        // ForceStop.
        if (m_cleaned)
        {
            return;
        }
        
        if (m_withBlocker)
        {
            TutoManager.Instance.DialogUi.Blocker.onClick.RemoveListener(onDialogClick);
        }
        m_isRunning = false;
        m_tooltipUI.Close();
        m_cleaned = true;
    }

    private void StartTimer()
    {
        m_startTime = Time.realtimeSinceStartup;
    }

    public void ForceStop()
    {
        m_stop = true;
        // Closes right away. The running coroutine sees m_stop on its next frame and finishes the
        // rest of its cleanup.
        Clean();
    }

    public bool NeedsToStop()
    {
        GameEventLogicExecutor.Current.ResetExecutionTimeout();
        // Stops on a click or ForceStop, or once real time passes start plus duration. For
        // example, a tooltip started at 10.0 with duration 8 stops after 18.0. Real time is not
        // affected by the time scale.
        return m_stop || (m_startTime != -1 && Time.realtimeSinceStartup > m_startTime + m_duration);
    }

    private void onDialogClick()
    {
        m_stop = true;
    }
}
