/*
 * Holds the header names, default name, field separators and trim characters that parsing code
 * reads. The static constructor first sets built-in defaults, then overrides each value from one
 * section of the settings file when that key is present. Overrides apply in sequence, so an
 * exception keeps any overrides already made along with the remaining defaults.
 */
using System.Linq;

internal static class ParserSettings
{
    public static string[] HeaderNames;

    public static string DefaultName;

    public static char[] FieldSeparators;

    public static char[] TrimCharacters;

    static ParserSettings()
    {
        HeaderNames = new[]
        {
            StringDecoder.Decode(-1569654785),
            StringDecoder.Decode(-1569655793),
            StringDecoder.Decode(-1569655782),
            StringDecoder.Decode(-1569655767),
        };

        DefaultName = StringDecoder.Decode(-1569655747);

        FieldSeparators = new[]
        {
            ',',
            ';',
            '|',
            '~',
            '^',
            '\t',
        };

        TrimCharacters = new[]
        {
            '+',
            ' ',
            '-',
            '_',
            '=',
            '\'',
            '"',
            '<',
            '>',
            ':',
            '?',
            '\t',
            '\n',
            '\r',
            '\0',
            '\x1E',
            '\x1F',
            '\xA0', //<nbsp>
        };

        // Without a settings file, or when the section is absent, the built-in defaults stay in
        // place.
        if (System.IO.File.Exists(AppPaths.SettingsFile))
        {
            try
            {
                var config = SharpConfig.Configuration.LoadFromFile(AppPaths.SettingsFile);
                if (config.Contains(StringDecoder.Decode(-1569655729)))
                {
                    var section = config[StringDecoder.Decode(-1569655729)];

                    if (section.Contains(StringDecoder.Decode(-1569655715)))
                    {
                        HeaderNames = section[StringDecoder.Decode(-1569655715)].StringValueArray;
                    }

                    if (section.Contains(StringDecoder.Decode(-1569655703)))
                    {
                        DefaultName = section[StringDecoder.Decode(-1569655703)].StringValue;
                    }

                    // Separators are replaced only when both the text key and the code key exist;
                    // a single key leaves the defaults.
                    if (section.Contains(StringDecoder.Decode(-1569655685)) && section.Contains(StringDecoder.Decode(-1569655680)))
                    {
                        FieldSeparators = BuildCharArray(section[StringDecoder.Decode(-1569655685)], section[StringDecoder.Decode(-1569655680)]);
                    }

                    if (section.Contains(StringDecoder.Decode(-1569655640)) && section.Contains(StringDecoder.Decode(-1569655623)))
                    {
                        TrimCharacters = BuildCharArray(section[StringDecoder.Decode(-1569655640)], section[StringDecoder.Decode(-1569655623)]);
                    }
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Appends characters given as numeric codes to those given as literal text. For example, text
    /// ",;" with codes 9 and 160 gives ',', ';', tab and non-breaking space. Codes above 65535 are
    /// truncated by the char cast.
    /// </summary>
    public static char[] BuildCharArray(SharpConfig.Setting textSetting, SharpConfig.Setting codesSetting)
    {
        var characters = textSetting.StringValue;
        var extraCharacters = codesSetting.IntValueArray.Select(code => (char)code);
        return characters.Concat(extraCharacters).ToArray();
    }
}
