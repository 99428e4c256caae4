/*
 * Holds the serialized settings of one area-of-effect card model: its AoE type, how and under
 * which name its prefab is made, whether it attacks when an ally activates it, whether a team
 * circle shows, particles for spawn, ally or opponent activation and death, spawn and death
 * delays, and audio data. Every field is exposed through a plain get/set property with no checks,
 * so code at runtime can read or overwrite any of them.
 */
using Pelnerix.OMG.Audio;
using com.pelnerix.omg.data;
using UnityEngine;

public class AoeDefinition : CardModelDefinition
{
    /// <summary>
    /// The explicit values 0 and 1 are what Unity stores in saved assets, so renumbering them would
    /// change the prefab type of existing assets.
    /// </summary>
    public enum AoePrefabType
    {
        Swf = 0,

        Animator = 1
    }
    
    [Header("Data", order = 0)]
    [SerializeField]
    private AoeType m_aoeType;
    [SerializeField]
    private AoePrefabType m_prefabType;
    [SerializeField]
    private string m_prefabName;
    [Tooltip("Used to define if an AOE plays its attack animation when activated by an ally.")]
    [SerializeField]
    private bool m_attackWhenActivatedByAlly = false;
    [Tooltip("Used to indicate if the team colored circle is shown or not")]
    [SerializeField]
    private bool m_hasTeamIndicator; 
    
    [SerializeField]
    [Space]
    private GameObject m_spawnParticle;
    [SerializeField]
    [Space]
    private GameObject m_activatedByAllyParticle;
    [SerializeField]
    private GameObject m_activatedByOpponentParticle;
    [SerializeField]
    [Space]
    private GameObject m_deathParticle;
    /// <summary>
    /// Defaults to 0 when an asset is created; no other default is set here.
    /// </summary>
    [SerializeField]
    private float m_deathDelay;

    [Header("Audio", order = 0)]
    [SerializeField]
    private string m_audioBankName;
    [SerializeField]
    private AudioTimelineData m_audioTimelineData;

    [Header("FX", order = 0)]
    [Tooltip("Used to define if a default particle system need to be instanciate in case of none reference.")]
    [SerializeField]
    private bool m_useDefaultParticle = true;
    /// <summary>
    /// 0.3 is only the initial value for new assets; assets already saved keep whatever value they
    /// hold.
    /// </summary>
    [SerializeField]
    private float m_spawnDelay = 0.3f;

    public AoeType AoeType
    {
        get { return m_aoeType; }
        set { m_aoeType = value; }
    }

    public AoePrefabType PrefabType
    {
        get { return m_prefabType; }
        set { m_prefabType = value; }
    }

    public string PrefabName
    {
        get { return m_prefabName; }
        set { m_prefabName = value; }
    }

    public bool UseDefaultParticle
    {
        get { return m_useDefaultParticle; }
        set { m_useDefaultParticle = value; }
    }

    public bool AttackWhenActivatedByAlly
    {
        get { return m_attackWhenActivatedByAlly; }
        set { m_attackWhenActivatedByAlly = value; }
    }

    public bool HasTeamIndicator
    {
        get { return m_hasTeamIndicator; }
        set { m_hasTeamIndicator = value; }
    }

    public GameObject SpawnParticle
    {
        get { return m_spawnParticle; }
        set { m_spawnParticle = value; }
    }

    public float SpawnDelay
    {
        get { return m_spawnDelay; }
        set { m_spawnDelay = value; }
    }

    public GameObject ActivatedByAllyParticle
    {
        get { return m_activatedByAllyParticle; }
        set { m_activatedByAllyParticle = value; }
    }

    public GameObject ActivatedByOpponentParticle
    {
        get { return m_activatedByOpponentParticle; }
        set { m_activatedByOpponentParticle = value; }
    }

    public GameObject DeathParticle
    {
        get { return m_deathParticle; }
        set { m_deathParticle = value; }
    }

    public float DeathDelay
    {
        get { return m_deathDelay; }
        set { m_deathDelay = value; }
    }

    public string AudioBankName
    {
        get { return m_audioBankName; }
        set { m_audioBankName = value; }
    }

    public AudioTimelineData AudioTimelineData
    {
        get { return m_audioTimelineData; }
        set { m_audioTimelineData = value;}
    }
}
