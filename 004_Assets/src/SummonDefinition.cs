/*
 * Summon card settings: speed, suffix strings for own and opponent side, draw scale, spawn and
 * death timing, particle prefabs and audio. Each serialized field has a read-write property over
 * it.
 */
using Pelnerix.OMG.Audio;
using UnityEngine;

public class SummonDefinition : CardModelDefinition
{
    [SerializeField] 
    private float m_speed;
    [SerializeField] 
    private string m_suffixMine;
    [SerializeField] 
    private string m_suffixOpponent;
    [SerializeField] 
    private Vector2 m_drawScale;

    /// <summary>
    /// The -1 delays and the 0.1 fade are field initializers, so they apply to newly created
    /// instances; assets already saved keep their stored values when deserialized.
    /// </summary>
    [SerializeField] 
    private float m_spawnDelay = -1;
    [SerializeField] 
    private float m_spawnFadeDuration = 0.1f;
    [SerializeField] 
    private float m_deathDelay = -1;
    
    [SerializeField] 
    private GameObject m_spawnParticle;
    [SerializeField] 
    private GameObject m_deathParticle;
    [SerializeField] 
    private GameObject m_hitParticle;
    
    [SerializeField]
    private string m_audioBankName;
    
    [SerializeField] 
    private AudioTimelineData m_audioTimelineData;
    
    /// <summary>
    /// Setters write the serialized fields directly with no checks, so any value, negative or zero
    /// included, passes through unchanged.
    /// </summary>
    public float Speed { get => m_speed; set => m_speed = value; }
    public string SuffixMine { get => m_suffixMine; set => m_suffixMine = value; }
    public string SuffixOpponent { get => m_suffixOpponent; set => m_suffixOpponent = value; }
    public Vector2 DrawScale { get => m_drawScale; set => m_drawScale = value; }

    public GameObject SpawnParticle { get => m_spawnParticle; set => m_spawnParticle = value; }
    public GameObject DeathParticle { get => m_deathParticle; set => m_deathParticle = value; }
    public GameObject HitParticle { get => m_hitParticle; set => m_hitParticle = value; }

    public float SpawnDelay { get => m_spawnDelay; set => m_spawnDelay = value; }
    public float SpawnFadeDuration { get => m_spawnFadeDuration; set => m_spawnFadeDuration = value; }
    public float DeathDelay { get => m_deathDelay; set => m_deathDelay = value; }
    
    public string AudioBankName { get => m_audioBankName; set => m_audioBankName = value; }
    public AudioTimelineData AudioTimelineData { get => m_audioTimelineData; set => m_audioTimelineData = value; }
}
