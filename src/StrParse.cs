namespace StringParsing
{
    /// <summary>
    /// String helpers for reading project files ("Key: value" lines) and exported field files
    /// ("(re,im)" values).
    /// </summary>
    public static class StrParse
    {
        /// <summary>
        /// Replaces every oldChar in text with newChar.
        /// </summary>
        public static string removeCharacter(string text, char oldChar, char newChar)
        {
            return text.Replace(oldChar, newChar);
        }

        /// <summary>
        /// The text before the first c, or the whole text where c does not occur.
        /// </summary>
        public static string findStringBeforeCharacter(string text, char c)
        {
            int i = text.IndexOf(c);
            return i < 0 ? text : text.Substring(0, i);
        }

        /// <summary>
        /// The text after the first c, or "" where c does not occur; trim drops the blanks around
        /// it, as after the colon of a project-file line.
        /// </summary>
        public static string findStringAfterCharacter(string text, char c, bool trim)
        {
            int i = text.IndexOf(c);
            string after = i < 0 ? "" : text.Substring(i + 1);
            return trim ? after.Trim() : after;
        }
    }
}
