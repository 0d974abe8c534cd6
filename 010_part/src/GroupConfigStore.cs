using SharpConfig;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

#nullable disable
internal sealed class GroupConfigStore
{
  private EventHandler changeHandler;
  private bool modified;
  public List<CaseGroup> Groups = new List<CaseGroup>();

  public void AddChangeHandler(EventHandler listener)
  {
    EventHandler eventHandler = this.changeHandler;
    EventHandler comparand;
    do
    {
      comparand = eventHandler;
      eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.changeHandler, (EventHandler) Delegate.Combine(comparand, listener), comparand);
    }
    while (eventHandler != comparand);
  }

  public void RemoveChangeHandler(EventHandler listener)
  {
    EventHandler eventHandler = this.changeHandler;
    EventHandler comparand;
    do
    {
      comparand = eventHandler;
      eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.changeHandler, (EventHandler) Delegate.Remove(comparand, listener), comparand);
    }
    while (eventHandler != comparand);
  }

  public bool IsModified() => this.modified;

  public void SetModified(bool changed)
  {
    if (this.modified == changed)
      return;
    this.modified = changed;
    if (!this.modified)
      return;
    this.changeHandler?.Invoke(this, EventArgs.Empty);
  }

  public void Reset()
  {
    this.Groups.Clear();
    this.modified = false;
  }

  public bool LoadGroups(string path, List<MediaFile> files)
  {
    this.Reset();
    if (File.Exists(path))
    {
      try
      {
        foreach (Section section in Configuration.LoadFromFile(path).GetSectionsNamed(jx.csz(1263249998)))
        {
          string stringValue = section[jx.csz(1263257077)].StringValue;
          CaseLib.GroupType groupType = section[jx.csz(1263271237)].GetValue<CaseLib.GroupType>();
          CaseGroup grouping = new CaseGroup(stringValue, groupType);
          foreach (Setting setting in section.GetSettingsNamed(jx.csz(1263265317)))
          {
            string targetName = setting.StringValue;
            MediaFile file = files.FirstOrDefault<MediaFile>(f => f.FileName == targetName);
            if (file != null)
              grouping.Files.Add(file);
          }
          this.Groups.Add(grouping);
        }
      }
      catch
      {
        this.Groups.Clear();
        return false;
      }
    }
    return true;
  }

  public void SaveGroups(string path)
  {
    if (this.Groups.Count == 0)
    {
      File.Delete(path);
    }
    else
    {
      Configuration configuration = new Configuration();
      for (int index1 = 0; index1 < this.Groups.Count; ++index1)
      {
        CaseGroup group = this.Groups[index1];
        Section section = new Section(jx.csz(1263249998));
        section[jx.csz(1263257077)].StringValue = group.Name;
        section[jx.csz(1263271237)].StringValue = group.Type.ToString();
        for (int index2 = 0; index2 < group.Files.Count; ++index2)
          section.Add(jx.csz(1263265317), group.Files[index2].FileName);
        configuration.Add(section);
      }
      configuration.SaveToFile(path);
    }
    this.modified = false;
  }
}
