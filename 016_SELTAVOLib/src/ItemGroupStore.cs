/*
 * Holds a list of ReportGroup objects and a dirty flag, and reads and writes them as SharpConfig
 * sections. Load clears the store, then builds each group from a section's name and type settings.
 * It links each group to the reports in the given list whose Name matches one of the section's
 * repeated report settings; names with no match are dropped. Save writes the same layout back, or
 * deletes the file when there are no groups, and then clears the dirty flag. SetDirty raises the
 * changed event only on a move from clean to dirty.
 */
using Generic_Tools;
using SharpConfig;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

sealed class ItemGroupStore
{
    private EventHandler changed;
    private bool dirty;

    public List<ReportGroup> Groups = new List<ReportGroup>();

    public ItemGroupStore()
    {
    }

    public void AddChangedHandler(EventHandler handler)
    {
        EventHandler current = this.changed;

        EventHandler original;

        // Lock-free update: it retries CompareExchange until no other thread replaced the delegate
        // between the read and the write.
        do
        {
            original = current;

            EventHandler combined = (EventHandler)Delegate.Combine(original, handler);

            current = System.Threading.Interlocked.CompareExchange(ref changed, combined, original);
        }
        while ((object)current != (object)original);
    }

    public void RemoveChangedHandler(EventHandler handler)
    {
        EventHandler current = this.changed;

        EventHandler original;

        // Same retry loop as AddChangedHandler, using Delegate.Remove.
        do
        {
            original = current;

            EventHandler combined = (EventHandler)Delegate.Remove(original, handler);

            current = System.Threading.Interlocked.CompareExchange(ref changed, combined, original);
        } while ((object)current != (object)original);
    }

    public bool HasChanges()
    {
        return dirty;
    }

    public void SetDirty(bool value)
    {
        // Setting the same value again does nothing, and clearing the flag raises no event, so
        // handlers hear only the change from clean to dirty.
        if (dirty != value)
        {
            dirty = value;
            if (dirty)
            {
                changed?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public void Reset()
    {
        Groups.Clear();
        // Reset raises no changed event.
        dirty = false;
    }

    public bool Load(string path, List<ReportContext> reports)
    {
        Reset();

        // A missing file is not an error: the store stays empty and Load returns true.
        if (File.Exists(path))
        {
            try
            {
                foreach (Section section in Configuration.LoadFromFile(path).GetSectionsNamed(StringDecryptor.cky(-291167934)))
                {
                    ReportGroup group = new ReportGroup(section[StringDecryptor.cky(-291165925)].StringValue, section[StringDecryptor.cky(-291172708)].GetValue<CaseLib.GroupType>());

                    foreach (Setting setting in section.GetSettingsNamed(StringDecryptor.cky(-291173923)))
                    {
                        string name = setting.StringValue;

                        // Matching is by exact, case-sensitive Name and takes the first report
                        // with that name.
                        ReportContext match = reports.FirstOrDefault(delegate (ReportContext report)
                        {
                            return report.Name == name;
                        });

                        if (!(match is null)) { group.Reports.Add(match); }
                    }

                    Groups.Add(group);
                }
            }
            catch
            {
                // Any exception, such as a missing setting or a type value that will not parse,
                // empties the list and returns false, so no partly loaded groups remain.
                Groups.Clear();
                return false;
            }
        }

        return true;
    }

    public void Save(string path)
    {
        if (Groups.Count == 0)
        {
            // File.Delete does not throw when the file is already absent.
            File.Delete(path);
        }
        else
        {
            Configuration config = new Configuration();

            for (int i = 0; i < Groups.Count; i++)
            {
                ReportGroup group = Groups[i];

                Section section = new Section(StringDecryptor.cky(-291167934))
                {
                    [StringDecryptor.cky(-291165925)] =
                    {
                        StringValue = group.Name
                    },
                    [StringDecryptor.cky(-291172708)] =
                    {
                        StringValue = group.Type.ToString()
                    }
                };

                for (int j = 0; j < group.Reports.Count; j++)
                {
                    // Each report becomes a repeated setting under the same name, which Load reads
                    // back with GetSettingsNamed.
                    section.Add(StringDecryptor.cky(-291173923), group.Reports[j].Name);
                }

                config.Add(section);
            }

            config.SaveToFile(path);
        }

        // dirty is cleared directly, so no changed event fires after saving.
        dirty = false;
    }
}
