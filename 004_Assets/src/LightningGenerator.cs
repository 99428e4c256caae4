/*
 * Builds a jagged vertical ribbon mesh from this object's position up to the height set by the
 * main camera's orthographic size, and rebuilds it repeatedly. Init makes sure a MeshFilter and
 * MeshRenderer exist, sizes the vertex and UV arrays, and builds a fixed triangle strip.
 * UpdateCoroutine then regenerates vertex positions every m_updateEveryFrame frames while m_master
 * plays, or with no end if there is no master. After that, Cleanup deactivates the object.
 * GenerateMesh places both ends and displaces recursive midpoints between them, turns each point
 * into a vertex pair split by a random thickness, and jitters the texture offset.
 */
using System;
using System.Collections;
using UnityEngine;

public class LightningGenerator : MonoBehaviour, IAutomaticDestroyable
{
    [SerializeField]
    protected float m_textureTilingFactor = 2.5f;
    [SerializeField]
    protected ParticleSystem m_master;
    [SerializeField, Range(0, 5)]
    protected int m_divisions = 1;
    /*Interdivision thickness*/
    [SerializeField]
    protected Vector2 m_thickness = Vector2.one;
    [SerializeField]
    protected Vector2 m_horizontalAmplitude = Vector2.one;
    /*Interdivision height*/
    [SerializeField]
    protected Vector2 m_verticalAmplitude = Vector2.one;
    [SerializeField]
    protected int m_updateEveryFrame = 1;
    [SerializeField]
    protected Material m_material;
    [SerializeField]
    protected bool m_animateTexture;

    protected Mesh m_mesh;
    protected Material m_materialInstance;
    protected Vector3[] m_vertices;
    protected Vector2[] m_uv;
    protected float m_height;
    protected int m_frameBuffer;
    protected Coroutine m_coroutine;


    bool IAutomaticDestroyable.IsAlive()
    {
        // Counts as alive while the object itself is active; Cleanup ends this by deactivating it.
        return gameObject.activeSelf;
    }
    protected void Start()
    {
        Init();
        m_coroutine = StartCoroutine(UpdateCoroutine());
    }

    protected void Init()
    {
        MeshFilter meshFilter = GetComponent<MeshFilter>();
        if (null == meshFilter)
        {
            meshFilter = gameObject.AddComponent<MeshFilter>();
        }

        MeshRenderer meshRenderer = GetComponent<MeshRenderer>();
        if(null == meshRenderer)
        {
            meshRenderer = gameObject.AddComponent<MeshRenderer>();
            // m_material is applied only to a renderer added here; an existing renderer keeps its
            // own material.
            meshRenderer.sharedMaterial = m_material;
        }
        m_materialInstance = meshRenderer.material; //!\\ new instance->stripping memory allocations but optimized per object


        //vertex count + wrap 2
        int vertexCount = 2 * (int)Math.Pow(2, m_divisions);
        // Points use even indices, each with a pair of vertices. m_divisions = 2 gives vertexCount
        // 8 and 10 slots: points at 0, 2, 4, 6, 8, with the bottom pair at 8 and 9. m_divisions =
        // 0 gives 4 slots, only the top and bottom.
        int tableCount = vertexCount + 2;
        m_vertices = new Vector3[tableCount];
        m_uv = new Vector2[tableCount];

        //2 faces composed of 3 vertices for a total of 2*3 = 6 vertices
        int[] triangles = new int[3 * vertexCount];
        // Each pass builds one quad from pair v, v+1 and the next pair v+2, v+3. With 10 slots, v
        // runs 0, 2, 4, 6, so the last index used is 9.
        for (int t = 0, v = 0; t < triangles.Length; t += 6, v += 2)
        {
            //1st face
            triangles[t] = v;
            triangles[t + 1] = v + 1;
            triangles[t + 2] = v + 2;
            //2nd face
            triangles[t + 3] = v + 2;
            triangles[t + 4] = v + 1;
            triangles[t + 5] = v + 3;
        }

        m_mesh = new Mesh();
        m_mesh.name = "LightningGenerator_mesh";
        m_mesh.vertices = m_vertices;
        m_mesh.uv = m_uv;
        m_mesh.triangles = triangles;
        m_mesh.MarkDynamic();
        meshFilter.sharedMesh = m_mesh;

        GenerateMesh();
    }
    protected IEnumerator UpdateCoroutine()
    {
        // With no master the loop runs until the object is disabled or destroyed; once the master
        // stops playing, Cleanup runs.
        while (null == m_master || m_master.isPlaying)
        {
            GenerateMesh();
            // Reloading the counter each rebuild keeps the interval constant.
            m_frameBuffer = m_updateEveryFrame;
            do
            {
                m_frameBuffer--;
                yield return new WaitForEndOfFrame();
            } while (m_frameBuffer > 0);
        }

        Cleanup();
    }

    protected void GenerateMesh()
    {
        // Distance from this object up to world height orthographicSize: y = -3 with size 5 gives
        // 8. This requires Camera.main to exist.
        m_height = -transform.position.y + Camera.main.orthographicSize;
        Vector3 p1 = Vector3.zero;
        Vector3 p2 = m_height * Vector3.up;
        if (m_divisions > 0)
        {
            int divisions = (int)Math.Pow(2, m_divisions);
            // Fills the middle points between the top (p2) and the bottom (p1). With 4 divisions,
            // the first midpoint lands at index 4 and the recursion fills 2 and 6.
            MoveVertices(divisions, divisions, p2, p1, Vector2.one);
        }
        Vector2 uvAtStart = new Vector2(1, 0);
        Vector2 UvAtEnd = new Vector2(0.5f, 1);
        // These vectors become MoveVertex's displacement factors. The top moves fully sideways and
        // not vertically, and the bottom moves half sideways and fully vertically.
        MoveVertex(0, p2, uvAtStart);
        MoveVertex(m_vertices.Length - 2, p1, UvAtEnd);
        m_mesh.vertices = m_vertices;
        m_mesh.uv = m_uv;

        //Move texture to animate it
        var offset = m_materialInstance.mainTextureOffset;
        // The integer Random.Range excludes its max, so x is 0 or 0.5, choosing one of two texture
        // halves.
        offset.x = m_animateTexture ? 0.5f * UnityEngine.Random.Range(0, 2) : 0f;
        offset.y = UnityEngine.Random.Range(-1f, 1f);
        m_materialInstance.mainTextureOffset = offset;


        var scale = m_materialInstance.mainTextureScale;
        // Vertical tiling follows length: height 10 with factor 2.5 repeats the texture 4 times.
        scale.y = m_height / m_textureTilingFactor;
        m_materialInstance.mainTextureScale = scale;
    }


    protected void MoveVertices(int index, int indexIncr, Vector3 p1, Vector3 p2, Vector2 f)
    {
        // Midpoint displacement: each call moves the midpoint of its segment, then recurses into
        // both halves with half the index step.
        Vector3 p = 0.5f * (p1 + p2);
        MoveVertex(index, p, f);

        //recurence on subdivions
        indexIncr >>= 1;//divide by 2
        // A step of 1 would land on the odd second vertex of a pair, so recursion stops there.
        if (indexIncr > 1)
        {
            MoveVertices(index - indexIncr, indexIncr, p1, p, f);
            MoveVertices(index + indexIncr, indexIncr, p, p2, f);
        }
    }

    protected void MoveVertex(int index, Vector3 p, Vector2 f)
    {
        var horizontalAmplitude = UnityEngine.Random.Range(m_horizontalAmplitude.x, m_horizontalAmplitude.y);
        var verticalAmplitude = UnityEngine.Random.Range(m_verticalAmplitude.x, m_verticalAmplitude.y);
        var thicknessHalf = 0.5f * UnityEngine.Random.Range(m_thickness.x, m_thickness.y);

        // Displacement is scaled by m_height, so a longer bolt gets a proportionally wider zigzag.
        p.x += m_height * horizontalAmplitude * f.x;
        p.y += m_height * verticalAmplitude * f.y;

        m_vertices[index].x = p.x - thicknessHalf;
        m_vertices[index].y = p.y;
        m_vertices[index + 1].x = p.x + thicknessHalf;
        m_vertices[index + 1].y = p.y;

        // V runs with height, so it can leave 0..1 once a point is displaced vertically.
        float vCoordinate = p.y / m_height;
        m_uv[index].x = 0;
        m_uv[index].y = vCoordinate;
        m_uv[index + 1].x = 1;
        m_uv[index + 1].y = vCoordinate;
    }

    protected void Cleanup()
    {
        m_coroutine = null;
        m_mesh = null;
        m_vertices = null;
        m_uv = null;
        gameObject.SetActive(false);
    }
}
