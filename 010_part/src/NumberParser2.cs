internal static class NumberParser2
{
  public static bool TryParseDecimal(string text, out long result)
  {
    result = 0L;
    int index = 0;
    for (int length = text.Length; index < length; ++index)
    {
      char c = text[index];
      if (c >= '0' && c <= '9')
      {
        result = result * 10L + (long) c - 48L;
      }
      else
      {
        result = 0L;
        return false;
      }
    }
    return true;
  }

  public static bool TryParseHex(string text, out long result)
  {
    result = 0L;
    if (text.Length == 0)
      return false;
    int index = 0;
    for (int length = text.Length; index < length; ++index)
    {
      char c = text[index];
      if (c >= '0' && c <= '9')
        result = (result << 4) + (long) c - 48L;
      else if (c >= 'A' && c <= 'F')
        result = (result << 4) + (long) c - 55L;
      else if (c >= 'a' && c <= 'f')
      {
        result = (result << 4) + (long) c - 87L;
      }
      else
      {
        result = 0L;
        return false;
      }
    }
    return true;
  }

  public static bool TryParseHexRange(string text, int start, int count, out long result)
  {
    result = 0L;
    for (int index = start + count; start < index; ++start)
    {
      char c = text[start];
      if (c >= '0' && c <= '9')
        result = (result << 4) + (long) c - 48L;
      else if (c >= 'A' && c <= 'F')
        result = (result << 4) + (long) c - 55L;
      else if (c >= 'a' && c <= 'f')
      {
        result = (result << 4) + (long) c - 87L;
      }
      else
      {
        result = 0L;
        return false;
      }
    }
    return true;
  }
}
