namespace BioLogViewer
{
    static class tUtils
    {
        /// <summary>
        /// The number inside a token: "25.5C" gives "25.5", "-3V" gives "-3"; a token with no
        /// digit gives "".
        /// </summary>
        public static string DoGetDecimalStringFromString(string AStr)
        {
            int AStart = 0;
            while (AStart < AStr.Length && !char.IsDigit(AStr[AStart]))
                AStart++;
            if (AStart == AStr.Length)
                return string.Empty;
            if (AStart > 0 && AStr[AStart - 1] == '-')
                AStart--;
            int AEnd = AStart + 1;
            while (AEnd < AStr.Length && (char.IsDigit(AStr[AEnd]) || AStr[AEnd] == '.'))
                AEnd++;
            return AStr.Substring(AStart, AEnd - AStart);
        }
    }
}
