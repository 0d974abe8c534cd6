/*
 * Holds a fixed parent with a mutable context, a dirty flag and a visited-id set, and the set
 * starts null until assigned.
 */
using System;

using System.Collections.Generic;


sealed class NodeState
{
    public readonly KeyedValueBase Parent;


    public VertexGroup Context;


    public Boolean IsDirty;


    public HashSet<Int32> VisitedIds;


    public NodeState(KeyedValueBase parent)
    {
        Parent = parent;
    }
}
