/*
 * Draws a deck or graveyard pile as a generated mesh whose thickness grows with the card count,
 * and reports itself as a card target for its side. `Initialize` puts the card-back texture on a
 * copy of the base material and resets the count to zero. `Fill` clamps the count between zero and
 * the capacity and rebuilds the mesh only when the count changes. The add and remove helpers all
 * go through `Fill`. Mouse hover is always forwarded to the board.
 */
using Assets.Code.Game.Main;
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(MeshFilter), typeof(MeshRenderer))]
public class BoardPile : MonoBehaviour, WithCardTargetLocation
{
    public enum PileType
    {
        Deck,
        Graveyard
    }

    [SerializeField, Header("Configuration")]
    protected PileType m_type;
    [SerializeField]
    protected bool m_isMine;
    [SerializeField]
    protected MeshFilter m_meshFilter;
    [SerializeField]
    protected MeshRenderer m_meshRenderer;
    [SerializeField]
    protected Material m_material;
    [SerializeField]
    protected string m_layerName;
    /// <summary>
    /// Hidden from the inspector but still serialized, so animations can drive it.
    /// `OnDidApplyAnimationProperties` then writes it to the shared material.
    /// </summary>
    [HideInInspector, SerializeField]
    protected Color m_colorModifier;
    [SerializeField, Range(0, 100)]
    protected int m_cardCount = 40;
    [SerializeField, Range(1, 100)]
    protected int m_cardCapacity = 40;
    [SerializeField]
    protected Vector3 m_meshSize = Vector3.one;

    public int Count
    {
        get { return m_cardCount; }
    }

    public PileType Type
    {
        get { return m_type; }
    }

    public bool IsMine
    {
        get { return m_isMine; }
    }

    public Color ColorModifier
    {
        get { return m_colorModifier; }
        set
        {
            if (m_colorModifier != value)
            {
                m_colorModifier = value;
                // `.material` returns this renderer's own material instance and creates one on
                // first access.
                m_meshRenderer.material.color = value;
            }
        }
    }

    public void Initialize(CardBackAsset asset)
    {
        // After this reset, `GenerateMesh` sees zero cards and hides the renderer, so the pile
        // stays invisible until `Fill` is called.
        m_cardCount = 0;
        if (null != asset)
        {
            asset.LoadData();
            // The copy keeps the texture change from altering `m_material` itself.
            Material material = new Material(m_material);
            material.mainTexture = asset.DeckTexture;
            m_meshRenderer.sharedMaterial = material;
            m_meshRenderer.sortingLayerName = m_layerName;
            GenerateMesh();
        }
        else
        {
            m_meshRenderer.sharedMaterial = null;
            m_meshFilter.sharedMesh = null;
        }
    }


    protected void OnMouseEnter()
    {
        OmgMain.Playground.Board.NotifyMouseEnter(this);
    }

    protected void OnMouseExit()
    {
        OmgMain.Playground.Board.NotifyMouseExit(this);
    }

    public void Fill(int count)
    {
        // With a capacity of 40, a request of 45 becomes 40 and a request of -3 becomes 0. Because
        // equal counts skip the rebuild, `RemoveCard` on an empty pile changes nothing.
        count = Mathf.Clamp(count, 0, m_cardCapacity);

        if (count != m_cardCount)
        {
            m_cardCount = count;
            GenerateMesh();
        }
    }

    public void AddCard()
    {
        Fill(m_cardCount + 1);
    }

    public void AddCards(int count)
    {
        Fill(m_cardCount + count);
    }

    public void RemoveCard()
    {
        Fill(m_cardCount - 1);
    }

    public void RemoveCards(int count)
    {
        Fill(m_cardCount - count);
    }

    protected void GenerateMesh()
    {
        // The renderer is disabled and the previous mesh is left in place.
        if (m_cardCount == 0)
        {
            m_meshRenderer.enabled = false;
            return;
        }

        m_meshRenderer.enabled = true;

        // Fill fraction from 0 to 1. With a capacity of 40, one card gives 0, forty cards give 1
        // and 21 cards give 20/39 ≈ 0.51.
        float count = (float)(m_cardCount - 1) / (float)(m_cardCapacity - 1);
        float halfX = 0.5f * m_meshSize.x;
        float halfY = 0.5f * m_meshSize.y * m_meshSize.x * 1.2959502f;
        // Thickness grows with the fill fraction, so a single card gives side strips of zero
        // width.
        float z = m_meshSize.z * count;
        float halfZFromX = halfX / 2f;
        float halfZFromY = z / 2f;
        // Runs from 0.1875 at one card down to 0 at full capacity, which shifts the side strips'
        // UV rows.
        float shadowHeight = 0.1875f * (1f - count);
        // Three quads of four vertices each. The first is the card face, and the other two share
        // its left and upper edges and are pushed out by `z` toward -x.
        Vector3[] vertices = new[]
        {
            new Vector3(-halfX, -halfY - halfZFromX, 0),
            new Vector3(-halfX, halfY - halfZFromX, 0),
            new Vector3(halfX, halfY + halfZFromX, 0),
            new Vector3(halfX, -halfY + halfZFromX, 0),

            new Vector3(-halfX, -halfY - halfZFromX, 0),
            new Vector3(-halfX - z, -halfY - halfZFromX + halfZFromY, 0),
            new Vector3(-halfX - z, halfY - halfZFromX + halfZFromY, 0),
            new Vector3(-halfX, halfY - halfZFromX, 0),

            new Vector3(-halfX, halfY - halfZFromX, 0),
            new Vector3(-halfX - z, halfY - halfZFromX + halfZFromY, 0),
            new Vector3(halfX - z, halfY + halfZFromX + halfZFromY, 0),
            new Vector3(halfX, halfY + halfZFromX, 0)
        };
        Vector2[] uvs = new[]
        {
            new Vector2(0, 0), new Vector2(0, 0.8125f),
            new Vector2(0.6269531f, 0.8125f), new Vector2(0.6269531f, 0),

            new Vector2(0.8144531f, 0), new Vector2(0.6269531f + shadowHeight, 0),
            new Vector2(0.6269531f + shadowHeight, 0.8125f), new Vector2(0.8144531f, 0.8125f),

            new Vector2(0, 0.8125f), new Vector2(0, 1f - shadowHeight),
            new Vector2(0.6269531f, 1f - shadowHeight), new Vector2(0.6269531f, 0.8125f)
        };
        // Two triangles per quad, with each group of indices addressing its own four vertices.
        int[] indices = new[] { 0, 1, 2, 2, 3, 0, 4, 5, 7, 7, 5, 6, 8, 9, 10, 10, 11, 8 };

        Mesh mesh = new Mesh();
        // The mesh is never written into scenes or builds, so it exists only while it is being
        // used.
        mesh.hideFlags = HideFlags.DontSaveInEditor | HideFlags.DontSaveInBuild;
        mesh.name = "BoardPileMesh";
        mesh.vertices = vertices;
        mesh.uv = uvs;
        mesh.SetIndices(indices, MeshTopology.Triangles, 0);
        mesh.MarkDynamic();

        m_meshFilter.sharedMesh = mesh;
    }

    protected void OnDidApplyAnimationProperties()
    {
        Material material = m_meshRenderer.sharedMaterial;
        if (null != material)
            material.color = m_colorModifier;
    }

    public CardTargetLocation GetCardTargetLocation()
    {
        // Only two sides are used: this player's piles are the allied side, the others the opponent's.
        return new CardTargetDeck(m_isMine ? FightSide.Allied : FightSide.Opponent, m_type);
    }
}
