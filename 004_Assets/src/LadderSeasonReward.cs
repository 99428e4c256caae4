/*
 * Shows a season reward chest whose prefab depends on the player level; the chest is instantiated
 * under an image container and labeled with that level.
 */
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

public class LadderSeasonReward : MonoBehaviour
{
    [SerializeField]
    private GameObject m_imageContainer;
    [SerializeField]
    private Text m_dateText;
    [SerializeField]
    private Text m_descriptionText;

    [SerializeField]
    private GameObject m_chest1;
    [SerializeField]
    private GameObject m_chest2;
    [SerializeField]
    private GameObject m_chest3;
    [SerializeField]
    private GameObject m_chest4;
    [SerializeField]
    private GameObject m_chest5;

    public void setInfos(int level)
    {
        GameObject prefab;

        // Levels 11 to 15 get chest 2, 16 to 20 chest 3, 21 to 25 chest 4, and 26 and above chest
        // 5. Anything below 11 gets chest 1, so level 18, for example, gets m_chest3.
        if (level >= 26)
        {
            prefab = m_chest5;
        }
        else if (level >= 21)
        {
            prefab = m_chest4;
        }
        else if (level >= 16)
        {
            prefab = m_chest3;
        }
        else if (level >= 11)
        {
            prefab = m_chest2;
        }
        else
        {
            prefab = m_chest1;
        }

        // The chosen prefab must carry a ChestReward component, and each call adds another chest
        // to the container.
        ChestReward chest = Instantiate(prefab).GetComponent<ChestReward>();
        chest.SetLevel(level);

        chest.transform.SetParent(m_imageContainer.transform, Vector3.zero, Vector3.one);
    }
}
