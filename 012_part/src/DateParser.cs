/*
 * Matches date/time strings against fixed format tables under the invariant culture, and works out
 * which of four date-part orderings fits a batch of dates. TryParseDates joins a date pattern
 * chosen by ordering with a time pattern, and accepts the first format that parses every string.
 * DetectFormat runs it for each ordering and settles ambiguity by heuristics, then by an optional
 * allowed range, then by the caller's current ordering. Both can rewrite '-' to '/' in the
 * caller's array in place.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

internal static class DateParser
{
  /// <summary>
  /// Indexed by the ordering value 0 to 3, and each row is tried in array order.
  /// </summary>
  public static readonly string[][] DatePatterns = new string[4][]
  {
    new string[6]
    {
      StringTable.Get(1064356598),
      StringTable.Get(1064356601),
      StringTable.Get(1064356362),
      StringTable.Get(1064356379),
      StringTable.Get(1064356394),
      StringTable.Get(1064356408)
    },
    new string[7]
    {
      StringTable.Get(1064356424),
      StringTable.Get(1064356443),
      StringTable.Get(1064356460),
      StringTable.Get(1064356477),
      StringTable.Get(1064356748),
      StringTable.Get(1064356762),
      StringTable.Get(1064356778)
    },
    new string[6]
    {
      StringTable.Get(1064356794),
      StringTable.Get(1064356813),
      StringTable.Get(1064356830),
      StringTable.Get(1064356847),
      StringTable.Get(1064356862),
      StringTable.Get(1064356620)
    },
    new string[8]
    {
      StringTable.Get(1064356636),
      StringTable.Get(1064356655),
      StringTable.Get(1064356656),
      StringTable.Get(1064356673),
      StringTable.Get(1064356688),
      StringTable.Get(1064356718),
      StringTable.Get(1064356734),
      StringTable.Get(1064354945)
    }
  };
  private static readonly string[] TimePatterns = new string[9]
  {
    StringTable.Get(1064354962),
    StringTable.Get(1064354982),
    StringTable.Get(1064354987),
    StringTable.Get(1064355005),
    StringTable.Get(1064355020),
    StringTable.Get(1064355026),
    StringTable.Get(1064355046),
    StringTable.Get(1064355051),
    StringTable.Get(1064355069)
  };

  /// <summary>
  /// Date patterns form the outer loop, so every time pattern is tried with one date pattern before
  /// the next one. In numeric mode, an ordering outside 0 to 3 gives false.
  /// </summary>
  public static bool TryParseDates(
    bool datePartNumeric,
    bool hasTime,
    int datePartsOrdering,
    string[] dateTimes,
    out System.DateTime[] parsedDateTimes,
    out int badIndex,
    bool accountForTypos)
  {
    parsedDateTimes = (System.DateTime[]) null;
    badIndex = 0;
    if (!datePartNumeric && !hasTime || dateTimes.Length == 0)
      return false;
    string[] strArray1;
    if (datePartNumeric)
    {
      if (datePartsOrdering < 0 || datePartsOrdering > 3)
        return false;
      strArray1 = DateParser.DatePatterns[datePartsOrdering];
      // This edits the caller's array, so the change remains after the call.
      if (accountForTypos)
      {
        for (int index = 0; index < dateTimes.Length; ++index)
          dateTimes[index] = dateTimes[index].Replace('-', '/');
      }
    }
    else
      strArray1 = new string[1]{ string.Empty };
    // An empty pattern on one side leaves just the other part, so time-only parsing uses the time
    // patterns alone.
    string[] strArray2 = hasTime ? DateParser.TimePatterns : new string[1]
    {
      string.Empty
    };
    // Filled in as strings parse, so after a false return it may hold partial results; rely on the
    // return value.
    parsedDateTimes = new System.DateTime[dateTimes.Length];
    for (int index1 = 0; index1 < strArray1.Length; ++index1)
    {
      for (int index2 = 0; index2 < strArray2.Length; ++index2)
      {
        string format = strArray1[index1] + strArray2[index2];
        int index3;
        for (index3 = 0; index3 < dateTimes.Length; ++index3)
        {
          if (!System.DateTime.TryParseExact(dateTimes[index3], format, (IFormatProvider) CultureInfo.InvariantCulture, DateTimeStyles.AllowLeadingWhite | DateTimeStyles.AllowTrailingWhite | DateTimeStyles.AllowInnerWhite | DateTimeStyles.NoCurrentDateDefault, out parsedDateTimes[index3]))
          {
            // Failing on the first string only rejects this format, and the next format is tried.
            if (index3 == 0)
              break;
            // A later failure ends the whole search. If a format parses strings 0 and 1 but not 2,
            // the result is false with badIndex 2, and no other format is tried.
            badIndex = index3;
            return false;
          }
        }
        if (index3 == dateTimes.Length)
          return true;
      }
    }
    return false;
  }

  /// <summary>
  /// displayIndexComboBox is false only when a single fitting ordering or a heuristic settled the
  /// choice.
  /// </summary>
  public static bool DetectFormat(
    string[] datesIn,
    int currentOrdering,
    System.DateTime minDate,
    System.DateTime maxDate,
    out System.DateTime[] datesOut,
    out int orderingOut,
    out bool displayIndexComboBox)
  {
    // Done here because the calls below pass false for accountForTypos.
    for (int index = 0; index < datesIn.Length; ++index)
      datesIn[index] = datesIn[index].Replace('-', '/');
    System.DateTime[][] parsedDateTimes = new System.DateTime[4][];
    List<int> orderingsThatApply = new List<int>(4);
    for (int index = 0; index < 4; ++index)
    {
      int badIndex;
      if (DateParser.TryParseDates(true, false, index, datesIn, out parsedDateTimes[index], out badIndex, false))
        orderingsThatApply.Add(index);
    }
    bool resolved = false;
    orderingOut = -1;
    if (orderingsThatApply.Count == 1)
    {
      orderingOut = orderingsThatApply[0];
      resolved = true;
    }
    else if (orderingsThatApply.Count == 2)
    {
      // For orderings 0 and 3, a year read under ordering 3 that is past the current year or not
      // above 1931 picks ordering 0. Failing that, a span over 366 days between the earliest and
      // latest of those dates does.
      if (orderingsThatApply[0] == 0 && orderingsThatApply[1] == 3)
      {
        int currentYear = System.DateTime.Now.Year;
        System.DateTime[] candidates = parsedDateTimes[3];
        for (int index = 0; index < candidates.Length && !resolved; ++index)
        {
          System.DateTime candidate = candidates[index];
          if (candidate.Year > currentYear || candidate.Year <= 1931)
          {
            orderingOut = 0;
            resolved = true;
          }
          else if (candidate.Day > currentYear)
          {
            orderingOut = 3;
            resolved = true;
          }
        }
        if (!resolved)
        {
          System.DateTime minTime;
          System.DateTime maxTime;
          DateParser.GetRange(candidates, out minTime, out maxTime);
          if ((maxTime - minTime).Days > 366)
          {
            orderingOut = 0;
            resolved = true;
          }
        }
      }
      else if (orderingsThatApply[0] == 0 && orderingsThatApply[1] == 1 || orderingsThatApply[0] == 2 && orderingsThatApply[1] == 3)
      {
        // For the pairs 0/1 or 2/3, the lower ordering wins only when all its dates are one date
        // whose day equals its month.
        System.DateTime minTime;
        System.DateTime maxTime;
        DateParser.GetRange(parsedDateTimes[orderingsThatApply[0]], out minTime, out maxTime);
        if (minTime == maxTime && minTime.Day == minTime.Month)
        {
          orderingOut = orderingsThatApply[0];
          resolved = true;
        }
      }
    }
    if (!resolved)
    {
      // DateTime.MaxValue means no range was given. An ordering whose earliest and latest dates
      // both lie in minDate..maxDate inclusive is used only if no other ordering does.
      if (minDate != System.DateTime.MaxValue)
      {
        int num = 0;
        int index1 = -1;
        for (int index2 = 0; index2 < orderingsThatApply.Count; ++index2)
        {
          System.DateTime earliest;
          System.DateTime latest;
          DateParser.GetRange(parsedDateTimes[orderingsThatApply[index2]], out earliest, out latest);
          if (earliest >= minDate && latest <= maxDate)
          {
            ++num;
            index1 = orderingsThatApply[index2];
          }
        }
        if (num == 1)
        {
          orderingOut = index1;
          datesOut = parsedDateTimes[index1];
          displayIndexComboBox = true;
          return true;
        }
      }
      // Falls back to the caller's current ordering if it still parses every string.
      if (orderingsThatApply.Contains(currentOrdering))
      {
        orderingOut = currentOrdering;
        datesOut = parsedDateTimes[currentOrdering];
        displayIndexComboBox = true;
        return true;
      }
      orderingOut = -1;
      datesOut = (System.DateTime[]) null;
      displayIndexComboBox = true;
      return false;
    }
    datesOut = parsedDateTimes[orderingOut];
    displayIndexComboBox = false;
    return true;
  }

  /// <summary>
  /// One pass over a non-empty array. A value above the running maximum cannot also be below the
  /// running minimum, so else-if is enough.
  /// </summary>
  private static void GetRange(
    System.DateTime[] times,
    out System.DateTime minTime,
    out System.DateTime maxTime)
  {
    minTime = times[0];
    maxTime = times[0];
    for (int index = 1; index < times.Length; ++index)
    {
      System.DateTime time = times[index];
      if (maxTime < time)
        maxTime = time;
      else if (minTime > time)
        minTime = time;
    }
  }
}
