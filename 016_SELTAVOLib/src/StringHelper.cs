#nullable disable warnings

static class CharClassifier
{
   // check if the character is a digit
   public static bool IsAsciiDigit(char ch) {
      // Only ASCII digits count, unlike char.IsDigit, which also accepts other Unicode digits.
      return ch is >= '0' and <= '9';
   }

   // check if the character is a letter independent if it is in capital or not 
   public static bool IsAsciiLetter(char ch) {
      // Setting bit 0x20 folds A–Z onto a–z, so one range check covers both cases; for example 'G'
      // (0x47) becomes 'g' (0x67).
      return (ch |= (char)0x20) is >= 'a' and <= 'z';
   }

   // check if the character us digit or letter independent if it is in capital or not 
   public static bool IsAsciiLetterOrDigit(char ch) {
      if (ch is >= '0' and <= '9') {
         return true;
      }

      return (ch |= (char)0x20) is >= 'a' and <= 'z';
   }

   // check if the character is a hexadecimal digit
   public static bool IsHexDigit(char ch) {
      return ch is >= '0' and <= '9' or >= 'A' and <= 'F' or >= 'a' and <= 'f';
   }
}

internal static class CodeValidator
{
   /// <summary>
   /// The first length characters must parse; zero is accepted only for a one-character code, and
   /// nonzero only for 91, 9191 or 910091.
   /// </summary>
   public static bool IsValidCode(string code, int length) {
      if (!NumberParser.TryParseDigitsRange(code, 0, length, out int leadingDigits)) {
         return false;
      }

      if (leadingDigits == 0) {
         return length == 1;
      }

      return leadingDigits switch {
         91 or 9191 => true,
         _ => leadingDigits == 910091
      };
   }

   /// <summary>
   /// Accepts four characters, five ending in '0', or six ending in "91"; the first four digits
   /// must then be a key in ReferenceTables.Nodes.
   /// </summary>
   public static bool IsKnownCode(string code, int length) {
      switch (length) {
         case < 4:
            return false;

         case 4:
            break;

         // The when guards run only after the length case matches, so code[4] and code[5] stay
         // within bounds.
         case 5 when code[4] == '0':
            break;

         case 6 when code[4] == '9' && code[5] == '1':
            break;

         default:
            return false;
      }

      if (!NumberParser.TryParseDigitsRange(code, 0, 4, out int mcc)) {
         return false;
      }

      return ReferenceTables.Nodes.ContainsKey(mcc);
   }
}
