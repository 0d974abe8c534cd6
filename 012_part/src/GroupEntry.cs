/*
 * Names a group, records its GroupType, and holds its FeatureBase members in a list that callers
 * fill.
 */
using System.Collections.Generic;
using CaseLib;

internal sealed class GroupEntry
{
    public readonly string Name;
    public readonly GroupType Kind;
    public readonly List<FeatureBase> Members = new List<FeatureBase>();

    public GroupEntry(string pluginName, GroupType groupType)
    {
        Name = pluginName;
        Kind = groupType;
    }
}
