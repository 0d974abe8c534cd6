using System;

/// <summary>
/// What a conversion run did. 0 means nothing was replaced and nothing skipped.
/// </summary>
[Flags]
internal enum ReplaceStatus
{
    RegexReplied = 1,
    ElementsNotDatTimeSkipped = 2,
}
