using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

public sealed class FileSearchEnumerable : IEnumerable<string>, IEnumerable
{
    private readonly DirectoryInfo m_DirectoryInfoReference;

    private readonly IList<string> m_PatternList;

    /// <summary>
    /// Static and shared: EnumeratePaths replaces it for every instance. Enumeration is lazy, so
    /// the set in force when iteration runs is the one used. Constructing directly before any
    /// EnumeratePaths call leaves it null.
    /// </summary>
    private static HashSet<string> m_ExcludedDirectoryNamesHashSet;

    public FileSearchEnumerable(DirectoryInfo directoryInfo, string pattern)
    {
        m_DirectoryInfoReference = directoryInfo;
        m_PatternList = new List<string> { pattern };
    }

    public FileSearchEnumerable(DirectoryInfo directoryInfo, IList<string> patternList)
    {
        m_DirectoryInfoReference = directoryInfo;
        m_PatternList = patternList;
    }

    public static IEnumerable<string> EnumeratePaths(string directoryPath, string searchPattern, HashSet<string> excludedDirectoryNamesHashSet)
    {
        m_ExcludedDirectoryNamesHashSet = excludedDirectoryNamesHashSet;
        return new FileSearchEnumerable(new DirectoryInfo(directoryPath), searchPattern);
    }

    public IEnumerator<string> GetEnumerator()
    {
        if (m_DirectoryInfoReference is null || !m_DirectoryInfoReference.Exists)
        {
            yield break;
        }
        IEnumerable<FileSystemInfo> source = new List<FileSystemInfo>();
        // yield return cannot sit inside a try with a catch, so the sequence is built here and
        // iterated outside. Errors raised while iterating reach the caller.
        try
        {
            // Matches are gathered per pattern, directories before files; a path matching two
            // patterns is yielded twice.
            source = m_PatternList.Aggregate(source, GetFileSystemInfosEnumerable);
        }
        catch
        {
            yield break;
        }
        foreach (FileSystemInfo current in source)
        {
            yield return current.FullName;
        }
        // Recurses into every non-excluded subdirectory whatever the pattern. Exclusion compares
        // the folder name only, at any depth.
        IEnumerable<DirectoryInfo> subDirectories = from x in m_DirectoryInfoReference.EnumerateDirectories("*", SearchOption.TopDirectoryOnly)
                                                    where !m_ExcludedDirectoryNamesHashSet.Contains(x.Name)
                                                    select x;
        foreach (DirectoryInfo current2 in subDirectories)
        {
            FileSearchEnumerable subSearch = new FileSearchEnumerable(current2, m_PatternList);
            foreach (string current3 in subSearch)
            {
                yield return current3;
            }
        }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    private IEnumerable<FileSystemInfo> GetFileSystemInfosEnumerable(IEnumerable<FileSystemInfo> left, string pattern)
    {
        return left.Concat(from right in m_DirectoryInfoReference.EnumerateDirectories(pattern, SearchOption.TopDirectoryOnly)
                           where !m_ExcludedDirectoryNamesHashSet.Contains(right.Name)
                           select right).Concat(m_DirectoryInfoReference.EnumerateFiles(pattern, SearchOption.TopDirectoryOnly));
    }
}
