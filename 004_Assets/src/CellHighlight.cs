/*
 * Highlight that starts hidden and, on Display, fires its event, then moves onto the board cell at
 * the given coordinates and shows itself.
 */
using UnityEngine;
using UnityEngine.Events;

public class CellHighlight : MonoBehaviour
{
    [SerializeField][HideInInspector] protected UnityEvent OnDisplay;
    [SerializeField] protected float m_zOffset = -0.15f;

    public CellHighlight() { }

    protected void Awake()
    {
        transform.SetParent(OmgMain.Playground.InstantiationTransform, false);
        // The local z offset persists through later SetParent calls with false, keeping the
        // highlight in front of each cell.
        transform.localPosition = new Vector3(0, 0, m_zOffset);
        Hide();
    }

    public void Display(Coords coords)
    {
        OnDisplay.Invoke();

        // Columns 0 and 9 are neither highlighted nor shown, though OnDisplay has already fired.
        if (coords.x == 0 || coords.x == 9)
        {
            return;
        }
        var cell = OmgMain.Playground.Board.GetBoardCell(coords);
        transform.SetParent(cell.transform, false);
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
