/*
 * Runs A* over integer grid points, where map lists the walkable cells. find4 moves in four
 * directions at cost 1 each with a Manhattan estimate. find4InLua does the same over luaMaps,
 * which SetLuaMapsData fills from "x,y|x,y" text, and returns the path in that text form. astar
 * seeds the search, findDest expands the lowest-f node until the goal is picked, and preNode links
 * rebuild the path. m_listOpen and m_neighbors are instance buffers reused across calls, and both
 * the map and the open list are scanned linearly.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;

public class PathFinding : MonoBehaviour
{
    /// <summary>
    /// Filled only by GetInstance, which is an instance method, so calling it takes an existing
    /// PathFinding.
    /// </summary>
    private static PathFinding m_instance = null;
    /// <summary>
    /// A search node; one list holds open and closed nodes, told apart by open, and preNode links
    /// back toward the start for path rebuilding.
    /// </summary>
    private class Node : IComparable
    {
        /// <summary>
        /// f is fixed to h + g here; addOrUpdateOpen recomputes it when g improves.
        /// </summary>
        public Node(Node preNode, Vector2 pos, float hScore, float gScore)
        {
            this.preNode = preNode;
            this.pos = pos;
            this.hScore = hScore;
            this.gScore = gScore;
            this.fScore = hScore + gScore;
        }
        public Node preNode;
        public Vector2 pos;
        public float fScore;
        public float hScore;
        public float gScore;
        public bool open = true;

        public int CompareTo(object obj)
        {
            Node curNode = obj as Node;
            if (curNode == null)
            {
                // Any node compares greater than null.
                return 1;
            }
            // The lower f comes first; for equal f, the lower h.
            if (Mathf.Abs(fScore - curNode.fScore) >= 0.01f)
            {
                if (fScore > curNode.fScore)
                {
                    return 1;
                }
                return -1;
            }
            else
            {
                if (Mathf.Abs(hScore - curNode.hScore) >= 0.01f)
                {
                    if (hScore > curNode.hScore)
                    {
                        return 1;
                    }
                    return -1;
                }
            }
            return 0;
        }
    }

    public PathFinding GetInstance()
    {
        if (!m_instance)
        {
            GameObject gameObj = new GameObject();
            gameObj.name = "PathFinding";

            m_instance = gameObj.AddComponent<PathFinding>();
        }

        return m_instance;
    }

    /// <summary>
    /// Stays null until SetLuaMapsData runs; find4InLua searches over it.
    /// </summary>
    public List<Vector2> luaMaps;

    public List<Vector2> find4(Vector2 from, Vector2 to, List<Vector2> map)
    {
        // h is the Manhattan distance in index space: from (0,0) to (3,4) it is 7, the fewest
        // four-way steps of cost 1.
        return astar(from, to, map,
                (Vector2 a, Vector2 b) =>
                {
                    float xOffset = Mathf.Abs(a.x - b.x);
                    float yOffset = Mathf.Abs(a.y - b.y);
                    return xOffset + yOffset;

                },
                (Vector2 pos) =>
                {
                    // Four axis neighbors, written into the shared m_neighbors array instead of a
                    // new one.
                    m_neighbors[0].x = pos.x;
                    m_neighbors[0].y = pos.y + 1;
                    m_neighbors[1].x = pos.x;
                    m_neighbors[1].y = pos.y - 1;
                    m_neighbors[2].x = pos.x + 1;
                    m_neighbors[2].y = pos.y;
                    m_neighbors[3].x = pos.x - 1;
                    m_neighbors[3].y = pos.y;
                    return m_neighbors;
                });
    }

    /// <summary>
    /// Replaces luaMaps from "x,y|x,y" text: "3,4|5,6" gives (3,4) and (5,6). Parts that are not
    /// two integers make int.Parse throw.
    /// </summary>
    public void SetLuaMapsData(string mapsData)
    {
        luaMaps = new List<Vector2>();
        var maps = mapsData.Split('|');
        foreach(var v in maps)
        {
            var xy = v.Split(',');
            luaMaps.Add(new Vector2(int.Parse(xy[0]), int.Parse(xy[1])));
        }
    }

    StringBuilder sb = new StringBuilder(512);
    public string find4InLua(Vector2 from, Vector2 to)
    {
        var list = astar(from, to, luaMaps,
                (Vector2 a, Vector2 b) =>
                {
                    float xOffset = Mathf.Abs(a.x - b.x);
                    float yOffset = Mathf.Abs(a.y - b.y);
                    return xOffset + yOffset;

                },
                (Vector2 pos) =>
                {
                    m_neighbors[0].x = pos.x;
                    m_neighbors[0].y = pos.y + 1;
                    m_neighbors[1].x = pos.x;
                    m_neighbors[1].y = pos.y - 1;
                    m_neighbors[2].x = pos.x + 1;
                    m_neighbors[2].y = pos.y;
                    m_neighbors[3].x = pos.x - 1;
                    m_neighbors[3].y = pos.y;
                    return m_neighbors;
                });
        // Clears the reused builder; the output joins points as "x,y" with '|', for example
        // "0,0|0,1|1,1", and is empty when no path exists.
        sb.Length = 0;
        for (int i = 0; i < list.Count; ++i)
        {
            var v = list[i];
            sb.Append(v.x);
            sb.Append(",");
            sb.Append(v.y);
            if (i != list.Count - 1)
            {
                sb.Append("|");
            }
        }
        return sb.ToString();
    }

    /// <summary>
    /// Returned by every neighbor callback; reuse works because findDest finishes iterating it
    /// before asking for the next node's neighbors.
    /// </summary>
    Vector2[] m_neighbors = new Vector2[4];

    /// <summary>
    /// Holds the open and closed nodes of the current search and is cleared at the start of each
    /// astar.
    /// </summary>
    List<Node> m_listOpen = new List<Node>(200);
    List<Vector2> astar(Vector2 from, Vector2 to, List<Vector2> map, Func<Vector2, Vector2, float> getDistance, Func<Vector2, Vector2[]> getNeighbors)
    {
        List<Vector2> listPath = new List<Vector2>();
        // Equal endpoints return just the start, without checking the map.
        if (from == to)
        {
            listPath.Add(from);
            return listPath;
        }
        m_listOpen.Clear();
        Node finalNode;
        // The start gets g 0 and its distance to the goal as h.
        if (findDest(new Node(null, from, getDistance(from, to), 0), m_listOpen, map, to, out finalNode, getDistance, getNeighbors))
        {
            // Walks preNode links from goal to start; the later reversal gives start-to-goal order
            // with both ends included, for example (0,0), (0,1), (1,1). When no path is found, the
            // list stays empty.
            while (finalNode != null)
            {
                listPath.Add(finalNode.pos);
                finalNode = finalNode.preNode;
            }
        }
        listPath.Reverse();
        return listPath;
    }

    /// <summary>
    /// Each call expands one node and then recurses on the next, so call depth grows with the
    /// number of expansions.
    /// </summary>
    bool findDest(Node currentNode, List<Node> openList, List<Vector2> map, Vector2 to, out Node finalNode, Func<Vector2, Vector2, float> getDistance, Func<Vector2, Vector2[]> getNeighbors)
    {
        if (currentNode == null)
        {
            finalNode = null;
            return false;
        }
        // The goal is accepted only when picked as the lowest-f node, not when first added, so
        // with this estimate the returned path has the fewest steps.
        if (currentNode.pos == to)
        {
            finalNode = currentNode;
            return true;
        }
        // Closing the node means it is never picked again in the scan below.
        currentNode.open = false;
        openList.Add(currentNode);

        foreach (var v in getNeighbors(currentNode.pos))
        {
            // Only positions listed in map are considered; List.Contains scans the whole list for
            // every neighbor.
            if (map.Contains(v))
            {
                addOrUpdateOpen(openList, currentNode, v, to, getDistance);
            }
        }

        Node minF = null;
        for (int i = 0; i < openList.Count; ++i)
        {
            var v = openList[i];
            if (v.open)
            {
                // Only a strictly lower node replaces minF, so among nodes that compare equal the
                // earliest in the list wins.
                if (minF == null || v.CompareTo(minF) < 0)
                {
                    minF = v;
                }
            }
        }
        // minF is the open node with the lowest f; it stays null once no open node remains, which
        // ends the search with false.
        return findDest(minF, openList, map, to, out finalNode, getDistance, getNeighbors);
    }

    /// <summary>
    /// Every step costs 1. A new position gets the current node as its parent. An open one is
    /// re-parented when reached more cheaply, for example g 5 drops to 4 through a parent with g 3.
    /// A closed one is left as it is.
    /// </summary>
    void addOrUpdateOpen(List<Node> openList, Node currentNode, Vector2 pos, Vector2 to, Func<Vector2, Vector2, float> getDistance)
    {
        Node target = null;
        for (int i = 0; i < openList.Count; ++i)
        {
            if (openList[i].pos == pos)
            {
                target = openList[i];
                break;
            }
        }
        //不存在，加入open列表
        if (target == null)
        {
            target = new Node(currentNode, pos, getDistance(pos, to), currentNode.gScore + 1);
            openList.Add(target);
            return;
        }
        if (target.open)
        {
            float tempG = currentNode.gScore + 1;
            if (target.gScore > tempG)
            {
                target.gScore = tempG;
                target.fScore = target.hScore + target.gScore;
                target.preNode = currentNode;
            }
        }
    }
}
