/*
 * Shows one dungeon's name and card progress, and passes presses of its progression button on to
 * whatever is assigned to OnProgressionClick.
 */
using System.Globalization;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.Extensions;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class DungeonItem : MonoBehaviour
{
    [SerializeField]
    private Text m_dungeonNameText;
    [SerializeField]
    private Button m_progressionButton;
    [SerializeField]
    private DungeonCardProgression m_cardProgression;

    public System.Action OnProgressionClick;

    #region JetBrains

    [JetBrains.Annotations.UsedImplicitly]
    private void Awake()
    {
        // The lambda reads OnProgressionClick at click time, so a handler assigned after Awake is
        // still called.
        m_progressionButton.onClick.AddListener(() => OnProgressionClick.SafeInvoke());
    }

    #endregion

    public void Initialize(string name, int ownedCardCount, int maxCardCount)
    {
        // Invariant culture keeps the upper-casing the same on every device locale.
        m_dungeonNameText.text = name.ToUpper(CultureInfo.InvariantCulture);
        m_cardProgression.setInfo(ownedCardCount, maxCardCount);
    }
}
