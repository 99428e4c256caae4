/*
 * Spawns copies of a prefab as children, spread over a grid of cell centers that fills a rectangle
 * centered on this object. Each copy gets its own random jitter. Start first builds the list of
 * centers, then places arrowsPerSubdivCount copies at each one.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArrowsSpawn : MonoBehaviour
{
    public GameObject arrowPrefab;

    public int arrowsPerSubdivCount;
    public Vector2 zone;
    public Vector2 randomPos;

    public int gridSubdivX;
    public int gridSubdivY;

    // Use this for initialization
    void Start()
    {
        List<Vector2> grid = new List<Vector2>();
        for (int i = 0; i < gridSubdivX; i++)
        {
            for (int j = 0; j < gridSubdivY; j++)
            {
                // Cell centers sit symmetric around zero. With zone.x = 10 and gridSubdivX = 4,
                // cells are 2.5 wide and x runs -3.75, -1.25, 1.25, 3.75.
                float _x = -(zone.x / gridSubdivX / 2) * (gridSubdivX - 1) + zone.x / gridSubdivX * i;
                float _z = -(zone.y / gridSubdivY / 2) * (gridSubdivY - 1) + zone.y / gridSubdivY * j;
                grid.Add(new Vector2(_x, _z));
            }
        }

        Debug.Log(grid.Count);

        for (int i = 0; i < grid.Count; i++)
        {
            for (int k = 0; k < arrowsPerSubdivCount; k++)
            {
                Vector3 arrowPos = new Vector3(grid[i].x, 0, grid[i].y);
                // Each copy draws its own offset within plus or minus randomPos, so copies in one
                // cell do not stack exactly.
                arrowPos.x += Random.Range(-randomPos.x, randomPos.x);
                arrowPos.z += Random.Range(-randomPos.y, randomPos.y);
                GameObject go = Instantiate(arrowPrefab, this.transform.position, Quaternion.identity) as GameObject;
                go.transform.parent = this.transform;
                // Set after parenting, so the grid is measured in this object's local space, at y
                // = 0, with zone.y mapped to local z.
                go.transform.localPosition = arrowPos;
            }
        }
    }
}
