using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Show big info tooltip, click to close.
/// </summary>
public class TooltipBigInfoRoutine
{
    //after continue button is pressed
    protected bool m_finished = false;

    public TooltipBigInfoRoutine()
    {
    }

    /// <summary>
    /// Any click on the full-screen blocker closes the tooltip. The blocker is hidden before the
    /// close animation runs.
    /// </summary>
    public IEnumerator Execute(string text)
    {
        Button blocker = TutoManager.Instance.Ui.Blocker;
        blocker.gameObject.SetActive(true);
        blocker.onClick.AddListener(OnClick);

        TooltipUIBigInfo tooltipBigInfo = TutoManager.Instance.Ui.TooltipBigInfo;
        tooltipBigInfo.setInfo(text);
        tooltipBigInfo.Open();

        while (!m_finished)
        {
            yield return null;
        }

        blocker.gameObject.SetActive(false);
        blocker.onClick.RemoveListener(OnClick);

        yield return GameSingleton.Instance.StartCoroutine(tooltipBigInfo.CloseCoroutine());
    }

    /// <summary>
    /// On Click action succeed
    /// </summary>
    private void OnClick()
    {
        m_finished = true;
    }
}
