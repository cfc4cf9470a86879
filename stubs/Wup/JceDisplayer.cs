// Stand-in for the Wup/Jce serialization library that SelreDex's launch argument uses: written from its callers.
using System.Text;

namespace Wup.Jce
{
    /// <summary>
    /// Appends a line "fieldName: value" per field, indented by a tab per level.
    /// </summary>
    public class JceDisplayer
    {
        private readonly StringBuilder sb;
        private readonly int level;

        public JceDisplayer(StringBuilder os, int level)
        {
            sb = os;
            this.level = level;
        }

        public void Display(string s, string fieldName)
        {
            sb.Append('\t', level).Append(fieldName).Append(": ").Append(s).AppendLine();
        }

        public void Display(int n, string fieldName)
        {
            sb.Append('\t', level).Append(fieldName).Append(": ").Append(n).AppendLine();
        }
    }
}
