using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Smrf.NodeXL.Core;
using Smrf.NodeXL.Layouts;
using Smrf.NodeXL.Visualization.Wpf;

/// <summary>What the graph keeps on each number's vertex.</summary>
internal sealed class VertexTag
{
    public readonly AttributeRecord Attributes;

    /// <summary>The number is a source number (a file's own number) in at least one file.</summary>
    public bool IsShared;

    /// <summary>The files where the number is a source number; only filled while the graph is built.</summary>
    public HashSet<int> SourceIndexes;

    public VertexTag(AttributeRecord attributes)
    {
        Attributes = attributes;
    }
}

/// <summary>
/// One number's part of the graph and its records. The part is the number, its calls and the
/// numbers it calls with; a group entry (top-level shared or common node) reaches one call further,
/// to the calls of those numbers, and a number shared with other files also takes the calls of its
/// numbers with the files' own numbers (TaggedVertices). Only the shown part is drawn and laid out.
/// </summary>
internal sealed class VertexRowSet
{
    public static NodeXLControl GraphControl;
    public static readonly List<IVertex> TaggedVertices = new List<IVertex>();

    private readonly IVertex vertex;
    private readonly List<IVertex> vertices = new List<IVertex>();
    private readonly List<IEdge> edges = new List<IEdge>();
    private DataTable table;

    public VertexRowSet(IVertex vertex, bool isGroupEntry, bool isSharedWithOtherFiles)
    {
        this.vertex = vertex;
        HashSet<IVertex> seenVertices = new HashSet<IVertex>() { vertex };
        HashSet<IEdge> seenEdges = new HashSet<IEdge>();
        vertices.Add(vertex);
        List<IVertex> ring = new List<IVertex>() { vertex };
        for (int hop = isGroupEntry ? 2 : 1; hop > 0; hop--)
        {
            List<IVertex> next = new List<IVertex>();
            foreach (IVertex current in ring)
            {
                foreach (IEdge edge in current.IncidentEdges.Where(seenEdges.Add))
                {
                    edges.Add(edge);
                    IVertex other = edge.Vertex1 == current ? edge.Vertex2 : edge.Vertex1;
                    if (seenVertices.Add(other))
                    {
                        vertices.Add(other);
                        next.Add(other);
                    }
                }
            }
            ring = next;
        }
        if (isSharedWithOtherFiles)
        {
            HashSet<IVertex> tagged = new HashSet<IVertex>(TaggedVertices);
            foreach (IVertex item in vertices.ToList())
            {
                foreach (IEdge edge in item.IncidentEdges)
                {
                    IVertex other = edge.Vertex1 == item ? edge.Vertex2 : edge.Vertex1;
                    if (tagged.Contains(other) && seenEdges.Add(edge))
                    {
                        edges.Add(edge);
                        if (seenVertices.Add(other))
                        {
                            vertices.Add(other);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The record table: the file name, the source and target numbers, then the record's own values
    /// (two times, a number, six texts and two values of any type).
    /// </summary>
    public static DataTable CreateTable()
    {
        DataTable created = new DataTable();
        created.Columns.Add(string.Empty, typeof(string));
        created.Columns.Add(ResourceStrings.Get(1445844700), typeof(string));
        created.Columns.Add(ResourceStrings.Get(1445844686), typeof(string));
        created.Columns.Add(string.Empty, typeof(DateTime));
        created.Columns.Add(string.Empty, typeof(DateTime));
        created.Columns.Add(string.Empty, typeof(int));
        for (int i = 0; i < 6; i++)
        {
            created.Columns.Add(string.Empty, typeof(string));
        }
        created.Columns.Add(string.Empty, typeof(object));
        created.Columns.Add(string.Empty, typeof(object));
        return created;
    }

    /// <summary>Shows the part in the graph and lays out only its numbers.</summary>
    public void Show()
    {
        SetVisibility(VisibilityKeyValue.Visible);
        GraphControl.Graph.SetValue(ReservedMetadataKeys.LayOutTheseVerticesOnly, vertices.ToArray());
        LayoutMetadataUtil.MarkGraphAsNotLaidOut(GraphControl.Graph);
        GraphControl.DrawGraph(true);
    }

    public void Hide()
    {
        SetVisibility(VisibilityKeyValue.Filtered);
        GraphControl.DrawGraph();
    }

    /// <summary>The records of the part's calls, in a table named after the number.</summary>
    public DataTable GetTable()
    {
        if (table == null)
        {
            table = CreateTable();
            table.TableName = vertex.Name;
            foreach (IEdge edge in edges)
            {
                table.Rows.Add(((DataRow)edge.Tag).ItemArray);
            }
        }
        return table;
    }

    public int RowCount()
    {
        return edges.Count;
    }

    private void SetVisibility(VisibilityKeyValue visibility)
    {
        foreach (IVertex item in vertices)
        {
            item.SetValue(ReservedMetadataKeys.Visibility, visibility);
        }
        foreach (IEdge edge in edges)
        {
            edge.SetValue(ReservedMetadataKeys.Visibility, visibility);
        }
    }
}

internal static class RowHelper
{
    public static IEnumerable<DataRow> GetRows(DataTable table)
    {
        return table.Rows.Cast<DataRow>();
    }

    /// <summary>
    /// The rows between two different numbers: a row where a number calls itself gives no vertex.
    /// </summary>
    public static IEnumerable<DataRow> GetCallRows(DataTable table)
    {
        return GetRows(table).Where(row => (string)row[1] != (string)row[2]);
    }
}

internal sealed class KeyedValue<TKey, TValue>
{
    private readonly TKey key;
    private readonly TValue value;

    public KeyedValue(TKey key, TValue value)
    {
        this.key = key;
        this.value = value;
    }

    public TKey GetKey() => key;

    public TValue GetValue() => value;
}

internal sealed class GroupCount<TItem, TCount>
{
    private readonly KeyedValue<TItem, TCount> pair;

    public GroupCount(TItem item, TCount count)
    {
        pair = new KeyedValue<TItem, TCount>(item, count);
    }

    public TItem GetItem() => pair.GetKey();

    public TCount GetCount() => pair.GetValue();
}
