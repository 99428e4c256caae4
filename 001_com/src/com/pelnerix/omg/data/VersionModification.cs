namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Modification des données pour une version spécifique 
    /// </summary>
    [EditionName("VersionModification")]
    public class VersionModification
    {
        /// <summary>
        /// The editor attribute sits on the field, so the version is picked through that selector
        /// in card editing.
        /// </summary>
        [EditionClass("VersionSelectorGUI")]
        private VersionId m_versionId; // Parameter versionId properties.
        /// <summary>
        /// Each flag says whether the matching value is overridden or copied for this version.
        /// Cost, life, attack, movement and description start off, so by default nothing is
        /// overridden.
        /// </summary>
        private bool m_cost = false; // Parameter cost properties.
        private bool m_life = false; // Parameter life properties.
        private bool m_attack = false; // Parameter attack properties.
        private bool m_movement = false; // Parameter movement properties.
        private bool m_description = false; // Parameter description properties.
        /// <summary>
        /// Recyclable and Visible start true, so a new modification keeps the version recyclable
        /// and visible unless cleared.
        /// </summary>
        private bool m_recyclable = true; // Parameter recyclable properties.
        private bool m_visible = true; // Parameter visible properties.

        public VersionModification() { }

        /// <summary>
        /// Seven bools come in a fixed order: cost, life, attack, movement, description,
        /// recyclable, visible. Swapping two still compiles, so callers should keep to that order.
        /// </summary>
        public VersionModification(VersionId versionId, bool cost, bool life, bool attack, bool movement, bool description, bool recyclable, bool visible)
        {
        this.m_versionId = versionId;
        this.m_cost = cost;
        this.m_life = life;
        this.m_attack = attack;
        this.m_movement = movement;
        this.m_description = description;
        this.m_recyclable = recyclable;
        this.m_visible = visible;
        }

        /// <summary>
        /// Identifiant de la version des modifications
        /// </summary>
        public VersionId VersionId
        {
        get { return m_versionId; }
        set { m_versionId = value; }
        }

        /// <summary>
        /// Surcharge de la valeur de cout.
        /// </summary>
        public bool Cost
        {
        get { return m_cost; }
        set { m_cost = value; }
        }

        /// <summary>
        /// Surcharge de la valeur de vie.
        /// </summary>
        public bool Life
        {
        get { return m_life; }
        set { m_life = value; }
        }

        /// <summary>
        /// Surcharge de la valeur d'attaque.
        /// </summary>
        public bool Attack
        {
        get { return m_attack; }
        set { m_attack = value; }
        }

        /// <summary>
        /// Copie les mouvements
        /// </summary>
        public bool Movement
        {
        get { return m_movement; }
        set { m_movement = value; }
        }

        /// <summary>
        /// Copie la description de la version de base
        /// </summary>
        public bool Description
        {
        get { return m_description; }
        set { m_description = value; }
        }

        /// <summary>
        /// Copie les sources de création des cartes
        /// </summary>
        public bool Recyclable
        {
        get { return m_recyclable; }
        set { m_recyclable = value; }
        }

        /// <summary>
        /// Indique si cette version est visible par les joueurs dans l'interface
        /// </summary>
        public bool Visible
        {
        get { return m_visible; }
        set { m_visible = value; }
        }
    }
}
