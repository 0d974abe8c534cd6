/*
 * Yields the marker header line only once: its first occurrence is replaced by a substitute string
 * and later ones are dropped.
 */
using System.IO;
using System.Linq;

/// <summary>
/// 데이터 시트 예외 처리를 위한 텍스트 파일 읽기
/// </summary>
internal sealed class HeaderSkippingReader : StreamReader
{
    public HeaderSkippingReader(string path) : base(path)
    {
    }

    private bool isFirstHeader = true;

    public override string ReadLine()
    {
        var retval = base.ReadLine();
        if (retval != null && retval == StringTable.bzw(1064369879))
        {
            if (isFirstHeader)
            {
                isFirstHeader = false;
                return StringTable.bzw(1064369780);
            }

            // A repeated header is skipped by returning the line after it, so a second marker
            // directly after it comes back unchanged.
            return base.ReadLine();
        }

        return retval;
    }

    public static bool HasValidHeader(string filePath)
    {
        using (var reader = File.OpenText(filePath))
        {
            var line = reader.ReadLine();
            var line2 = reader.ReadLine();
            return line != null && line == StringTable.bzw(1064369879) &&
                   line2 != null && line2.Count(t => t == '~') == 17;
        }
    }
}
