using System;

namespace CmdArgsUtils
{
    /// <summary>
    /// Splits command line arguments of the form /name:value, e.g. /l:98 or /o:C:\out.mp3, into
    /// their names and values. Only the first separator splits, so a value may hold more of them.
    /// </summary>
    public class CmdArgExtractor
    {
        private string[] m_prefixes;
        private char m_switch;
        private char m_separator;

        public CmdArgExtractor(string[] prefixes, char switchChar, char separator)
        {
            m_prefixes = prefixes;
            m_switch = switchChar;
            m_separator = separator;
        }

        /// <summary>
        /// True when every argument starts with one of the known prefixes, e.g. "/l:98" for "/l:".
        /// </summary>
        public bool ValidArgsPrefixes(string[] args)
        {
            foreach (string arg in args)
            {
                if (Array.Find(m_prefixes, p => arg.StartsWith(p, StringComparison.Ordinal)) == null)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Row 0 holds each argument's name without the switch character and separator, row 1 its
        /// value: "/o:C:\out.mp3" gives "o" and "C:\out.mp3". An argument without the switch
        /// character or the separator has an empty name and is all value.
        /// </summary>
        public string[,] GetArgsTwoDimArray(string[] args)
        {
            string[,] result = new string[2, args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                int sep = args[i].IndexOf(m_separator);
                bool named = args[i].Length > 0 && args[i][0] == m_switch && sep > 0;
                result[0, i] = named ? args[i].Substring(1, sep - 1) : "";
                result[1, i] = named ? args[i].Substring(sep + 1) : args[i];
            }
            return result;
        }
    }
}
