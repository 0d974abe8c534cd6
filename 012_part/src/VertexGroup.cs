/*
 * Represents one numbered tower: a set of NodeXL vertices plus the edges touching them, with
 * cached report rows and calls that change what the shared GraphControl draws. The constructor
 * counts the vertices whose NodeState tag is dirty and points each NodeState back at this group.
 * Edges and the table are built on first request and then reused, so later graph changes do not
 * reach them. GraphControl must be assigned before HideGroup or ShowGroup is called.
 */
using Smrf.NodeXL.Core;
using Smrf.NodeXL.Layouts;
using Smrf.NodeXL.Visualization.Wpf;
using System.Collections.Generic;
using System.Data;
using System.Linq;

// NodeXL Tower Graph instances
internal sealed class VertexGroup
{
    public static NodeXLControl GraphControl;  // UI graph lives here.

    public readonly int Id;
    public readonly string Description;
    public readonly int VertexCount, FlaggedCount;
    public readonly IVertex[] Vertices;

    private IEdge[] edges;
    
    private DataTable table;

    public VertexGroup(int tabNum, LinkedList<IVertex> verts)
    {
        this.Id = tabNum;

        this.Vertices = verts.ToArray();
        this.Description = string.Format("Tower {0}: [{1}]", tabNum, string.Join(", ", this.Vertices.Select(v => v.Name)));
        this.VertexCount = this.Vertices.Length;

        for (int i = 0; i < this.Vertices.Length; i++)
        {
            // Every vertex's Tag must be a NodeState, or the cast throws.
            NodeState vert = (NodeState)this.Vertices[i].Tag;
            if (vert.IsDirty) 
                this.FlaggedCount++;
            vert.Context = this;
        }
    }
        
    public IEdge[] GetEdges()
    {
        if (this.edges == null)
            this.edges = this.Vertices.SelectMany(c => c.IncidentEdges).Distinct().ToArray();

        return this.edges;
    }

    // Gets data type-safe DataTables of tower and its edges
    public DataTable GetTable()
    {
        if (this.table == null)
        {
            this.table = CreateTable();
            for (int i = 0; i < this.GetEdges().Length; i++)
            {
                // Each edge's Tag must be a DataRow whose values fit the CreateTable columns by
                // position.
                this.table.Rows.Add(((DataRow)this.GetEdges()[i].Tag).ItemArray);
            }
            // The sorted result replaces the unsorted table in the cache.
            this.table = DataTableExtensions.SortToTable(this.table, string.Format("Tower {0}", this.Id));
        }

        return this.table;
    }
        
    // DataTable(Schema) for the data type-safe tower tables
    public static DataTable CreateTable()
    {
        DataTable dt = ReportTableFactory.CreateReportTable(false);
        // The Tower column is moved to ordinal 0 so that it comes before the report columns.
        dt.Columns.Add("Tower").SetOrdinal(0);
        return dt;
    }
        
    public void HideGroup()
    {
        // The graph is marked as not laid out and LayOutTheseVerticesOnly is set below, so
        // DrawGraph(true) lays out only this group's vertices, which are set to Visible along with
        // their edges.
        Smrf.NodeXL.Layouts.LayoutMetadataUtil.MarkGraphAsNotLaidOut(GraphControl.Graph);

        for (int i = 0; i < this.Vertices.Length; i++)
            this.Vertices[i].SetValue(ReservedMetadataKeys.Visibility, VisibilityKeyValue.Visible);

        for (int i = 0; i < this.GetEdges().Length; i++)
            this.GetEdges()[i].SetValue(ReservedMetadataKeys.Visibility, VisibilityKeyValue.Visible);


        // Only lay out what's in the tower
        GraphControl.Graph.SetValue(ReservedMetadataKeys.LayOutTheseVerticesOnly, this.Vertices);

        GraphControl.DrawGraph(true);
    }
        
    public void ShowGroup()
    {
        for (int i = 0; i < this.Vertices.Length; i++)
            this.Vertices[i].SetValue(ReservedMetadataKeys.Visibility, VisibilityKeyValue.Filtered);

        for (int i = 0; i < this.GetEdges().Length; i++)
            this.GetEdges()[i].SetValue(ReservedMetadataKeys.Visibility, VisibilityKeyValue.Filtered);


        // This method sets the group's vertices and edges to Filtered and redraws without marking
        // the graph as not laid out.
        GraphControl.DrawGraph();
    }
}
