/*
 * Shows a die roll. Start turns the die mesh to the face for the held value, passes the effect id
 * to the Animator and plays the clip chosen by the roll type. The two public spawn methods are not
 * part of Start's flow and are called from outside this class. One places a prefab for the roll;
 * the other places the prefab matching the rolled value. Spawned objects are parented here or
 * beside this object.
 */
using UnityEngine;

public class EcaFxDiceBehaviour : MonoBehaviour
{
    /// <summary>
    /// The enum order sets the integers sent as FxID, 0 through 5, so reordering changes what the
    /// Animator receives.
    /// </summary>
    protected enum fxID
    {
        Craps,
        DeChateaux,
        DeEcaflip,
        DePipe,
        DeRebondissant,
        DeSix
    }

    protected enum rollType
    {
        Precise,
        Random
    }

    [SerializeField]
    protected EcaFxDiceValueHolder m_diceValueHolder;
    [SerializeField]
    protected GameObject m_dice;

    [SerializeField]
    protected fxID m_fxID;
    [SerializeField]
    protected rollType m_rollType;

    [SerializeField]
    protected GameObject m_instanciateOnRollPrefab;
    [SerializeField]
    protected Vector3 m_instanciateOnRollOffset;

    [SerializeField]
    protected GameObject[] m_instanciateOnValidatePrefab;
    [SerializeField]
    protected Vector3 m_instanciateOnValidateOffset;

    [SerializeField]
    protected bool m_parentInstance = true;

    protected float m_animDuration;
    protected Coroutine m_coroutine;
    protected Animator m_animator;
    protected WaitForSeconds m_wait;


    protected Vector3 GetDiceRotationValue(int DiceValue)
    {
        // Values 1 to 4 turn about y in 90-degree steps, and 5 and 6 tilt about x by -90 and 90.
        // Any other value falls back to face 1.
        switch (DiceValue)
        {
            case 1:
                return new Vector3(0, 0, 0);
            case 2:
                return new Vector3(0, 90, 0);
            case 3:
                return new Vector3(0, 180, 0);
            case 4:
                return new Vector3(0, 270, 0);
            case 5:
                return new Vector3(-90, 0, 0);
            case 6:
                return new Vector3(90, 0, 0);
            default:
                return new Vector3(0, 0, 0);
        }
    }

    protected string GetRollAnimationClip(rollType rt)
    {
        // A roll type without a case returns an empty name.
        var clipName = string.Empty;
        switch (rt)
        {
            case rollType.Precise:
                {
                    clipName = "FX_Eca_RollPrecise";
                    break;
                }
            case rollType.Random:
                {
                    clipName = "FX_Eca_RollRandom";
                    break;
                }
        }
        return clipName;
    }

    void Start()
    {
        // Without a holder there is no value, so setup stops before the die or the animator is
        // touched.
        if (m_diceValueHolder == null)
        {
            Debug.Log("[EcaFxDiceBehaviour] : No EcaFxDiceValueHolder Found in Parents");
            return;
        }

        if (m_dice != null)
        {
            m_dice.transform.localEulerAngles = GetDiceRotationValue(m_diceValueHolder.DiceValue);
        }

        m_animator = GetComponent<Animator>();
        m_animator.SetInteger("FxID", (int)m_fxID);
        // The clip name must match a state in the Animator.
        m_animator.Play(GetRollAnimationClip(m_rollType));
    }

    public void InstanciateRollPrefab()
    {
        InstanciateGameObject(m_instanciateOnRollPrefab, m_instanciateOnRollOffset);
    }

    public void InstanciateValidatePrefab()
    {
        // Indexed by value minus one, so slot 0 serves value 1 and a full set needs six entries.
        // An empty slot spawns nothing.
        if (m_instanciateOnValidatePrefab[(m_diceValueHolder.DiceValue - 1)] != null)
        {
            InstanciateGameObject(m_instanciateOnValidatePrefab[(m_diceValueHolder.DiceValue - 1)], m_instanciateOnValidateOffset);
        }
    }

    protected void InstanciateGameObject(GameObject go, Vector3 offset)
    {
        // The instance takes this object's rotation, but the offset is applied in world space,
        // unrotated.
        GameObject instance = Instantiate(go, transform.position + offset, transform.rotation);

        // Decides whether the instance moves with this object or sits beside it under the same
        // parent.
        if (m_parentInstance)
        	instance.transform.parent = transform;
        else
        	instance.transform.parent = transform.parent;
    }
}
