using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

/// <summary>
/// Add this component to a MonoBehaviour GameObject that will hold the value for the card CounterFX
/// </summary>
public class CardCounterFxValueHolder : MonoBehaviour
{
    [SerializeField]
    protected int m_value;

    public int Value { get { return m_value; } set { m_value = value; } }
}

/// <summary>
/// Runs in edit mode too, so the matching particle system shows in the editor as soon as the
/// component starts.
/// </summary>
[ExecuteInEditMode]
public class CardCounterFxValueSetter : MonoBehaviour
{
    [SerializeField]
    private CardCounterFxValueHolder cardCounterFxValueHolder;
    [SerializeField]
    private ParticleSystem[] pSystems;

    void Start()
    {
        // Value is used directly as an index into pSystems, so it must lie between 0 and
        // pSystems.Length - 1 or Start throws.
        pSystems[cardCounterFxValueHolder.Value].gameObject.SetActive(true);
    }
}
