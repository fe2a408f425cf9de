namespace IS.DaldeNia.UI.Common.Helpers
{
    /// <summary>Splits text over the lines of a printed form.</summary>
    public static class ReportHelper
    {
        private static readonly char[] Whitespace = {' ', '\t', '\r', '\n'};

        /// <summary>The longest head of at most length characters that ends at a whitespace (a longer word is cut).</summary>
        public static string GetFirstTillWhitespace(string text, int length)
        {
            return text == null ? "" : text.Substring(0, Cut(text, length)).TrimEnd();
        }

        /// <summary>What follows that head in the text from startIndex on, trimmed.</summary>
        public static string GetRestFromWhitespace(string text, int length, int startIndex)
        {
            if (text == null || startIndex >= text.Length) return "";
            text = text.Substring(startIndex);
            return text.Substring(Cut(text, length)).Trim();
        }

        public static string RemoveCommas(string text, bool remove)
        {
            return remove && text != null ? text.Replace(",", "") : text;
        }

        private static int Cut(string text, int length)
        {
            if (text.Length <= length) return text.Length;
            var whitespace = text.LastIndexOfAny(Whitespace, length);
            return whitespace > 0 ? whitespace : length;
        }
    }
}
