/// <summary>
/// Turns code text into CodeBase entries. TryParseToken checks a token by its kind and may rewrite
/// it, then attaches a label found in CodeMapping.Labels under a ComputeKey key. CodeEntryWithInfo
/// takes its label and LocationKey from GroupCodeTable.GroupEntries instead. Both constructors are
/// private, so entries come only from these factories and from Parse, which rebuilds an entry from
/// '~'-separated fields.
/// </summary>
internal sealed class CodeEntry : CodeBase
{
   private CodeEntry() {
      Kind = 6;
   }

   public static bool TryParseToken(string text, int kind, out string value, out CodeBase entry) {
      value = string.Empty;
      entry = null;

      // A kind 3 token of 12 or more characters that TextNormalizer accepts is replaced by its
      // normalized form and classified again. Shorter or rejected tokens need at least 4
      // characters.
      if (kind == 3) {
         int length = text.Length;
         if (length >= 12 && TextNormalizer.TryNormalize(text, out string normalized)) {
            text = normalized;
            kind = CodeResolver.GetKind(normalized);
         }
         else {
            if (length < 4) {
               return false;
            }

            // A trailing letter is stripped. If the rest is kind 1, CodeResolver's result is
            // returned directly; otherwise the token stays kind 3 and succeeds below with no
            // label.
            length--;
            if (char.IsLetter(text[length])) {
               string prefix = text.Substring(0, length);
               if (CodeResolver.GetKind(prefix) == 1) {
                  return CodeResolver.TryResolve(prefix, out value, out entry);
               }
            }
         }
      }

      string label = string.Empty;
      string mapped;
      switch (kind) {
         case 2:
            if (CodeMapping.Labels.TryGetValue(ComputeKey(text), out mapped)) {
               label = mapped;
            }
            break;

         case 6:
         case 7:
            // When the third character is '-', the first three characters are left out of the key.
            // A missing label still succeeds with an empty one.
            if (text.Length > 3 && text[2] == '-') {
               if (CodeMapping.Labels.TryGetValue(ComputeKey(text.Substring(3)), out mapped)) {
                  label = mapped;
               }
            }
            else if (text.EndsWith(StringDecryptor.Decrypt(-291165685))) {
               return false;
            }
            break;

         case 3:
         case 5:
            break;

         default:
            return false;
      }

      value = text;
      entry = new CodeEntry { Label = label };
      return true;
   }

   /// <summary>
   /// Each character becomes a base-36 digit counted downward, with case ignored: 'Z' is 0, 'A' is
   /// 25, '0' is 26 and '9' is 35. For example, "AB" gives 25*36+24 = 924. Any other character
   /// yields -1.
   /// </summary>
   private static long ComputeKey(string text) {
      long key = 0L;
      for (int i = 0; i < text.Length; i++) {
         char ch = text[i];
         int digit;
         if (ch >= 'A' && ch <= 'Z') {
            digit = 90 - ch;
         }
         else if (ch >= '0' && ch <= '9') {
            digit = ch - 22;
         }
         else if (ch >= 'a' && ch <= 'z') {
            digit = 122 - ch;
         }
         else {
            return -1L;
         }
         key = key * 36L + digit;
      }
      return key;
   }

   public override string ToFormattedString() {
      return string.Format(StringDecryptor.Decrypt(-291160446), Code, Label);
   }

   public static CodeEntry Parse(string text) {
      string[] parts = text.Split('~');
      // Needs at least two '~' fields, and the first must be digits.
      return new CodeEntry { Code = NumberParser.ParseDigits(parts[0]), Label = parts[1] };
   }
}

internal sealed class CodeEntryWithInfo : CodeBase
{
   public LocationKey Info;

   private CodeEntryWithInfo() {
      Kind = 10;
   }

   public static bool TryCreate(string text, out CodeBase entry) {
      // Only the first eight characters form the lookup code.
      int code = NumberParser.ParseDigitsRange(text, 0, 8);
      if (!GroupCodeTable.GroupEntries.TryGetValue(code, out LocationKey info)) {
         entry = null;
         return false;
      }

      entry = new CodeEntryWithInfo { Code = code, Label = info.ToString(), Info = info };
      return true;
   }

   public override string ToFormattedString() {
      return string.Format(StringDecryptor.Decrypt(-291163012), Code, Label, Info.Area, Info.Cell);
   }

   /// <summary>
   /// Expects four '~' fields: code, label, then the area and cell that build the LocationKey.
   /// </summary>
   public static CodeEntryWithInfo Parse(string text) {
      string[] parts = text.Split('~');
      return new CodeEntryWithInfo {
         Code = NumberParser.ParseDigits(parts[0]),
         Label = parts[1],
         Info = LocationKey.Create(NumberParser.ParseDigits(parts[2]), NumberParser.ParseDigits(parts[3]))
      };
   }
}
