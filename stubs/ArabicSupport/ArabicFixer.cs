// Stand-in for the ArabicSupport plugin's ArabicFixer (own code, from the Unicode joining rules): Arabic letters
// U+0621-U+064A become their joined presentation forms (U+FE70-U+FEFF: isolated, final, initial, medial; lam-alef
// ligatures), then each line is put in right-to-left display order, with runs of digits and Latin text kept in
// their own order. A line without Arabic letters is returned unchanged.
using System.Collections.Generic;
using System.Text;

namespace ArabicSupport
{
    public static class ArabicFixer
    {
        // Joining type of U+0621..U+064A: U none, R right-joining (isolated, final), D dual (isolated, final,
        // initial, medial), C tatweel (joins both sides, one form), N no presentation form. U, R and D letters
        // take 1, 2 and 4 consecutive slots of the presentation block from U+FE80 on, in letter order.
        const string Types = "URRRRDRDRDDDDDRRRRDDDDDDDDNNNNNCDDDDDDDRRD";
        const char First = '\u0621', Lam = '\u0644';

        static readonly ushort[] isolated = new ushort[Types.Length];

        static ArabicFixer()
        {
            int slot = 0xFE80;
            for (int i = 0; i < Types.Length; i++)
            {
                isolated[i] = (ushort)slot;
                slot += Types[i] == 'U' ? 1 : Types[i] == 'R' ? 2 : Types[i] == 'D' ? 4 : 0;
            }
        }

        public static string Fix(string str)
        {
            if (string.IsNullOrEmpty(str)) return str;
            string[] lines = str.Split('\n');
            for (int i = 0; i < lines.Length; i++)
                if (HasArabicLetter(lines[i]))
                {
                    bool cr = lines[i].EndsWith("\r");
                    lines[i] = ToVisualOrder(Shape(cr ? lines[i].TrimEnd('\r') : lines[i])) + (cr ? "\r" : "");
                }
            return string.Join("\n", lines);
        }

        static bool HasArabicLetter(string line)
        {
            foreach (char c in line) if (c >= First && c <= '\u064A') return true;
            return false;
        }

        static char TypeOf(char c) { return c >= First && c <= '\u064A' ? Types[c - First] : 'U'; }

        // Harakat and the superscript alef sit on a letter without breaking its joins.
        static bool IsMark(char c) { return (c >= '\u064B' && c <= '\u065F') || c == '\u0670'; }

        static char Neighbour(string s, int i, int step)
        {
            for (i += step; i >= 0 && i < s.Length; i += step) if (!IsMark(s[i])) return TypeOf(s[i]);
            return 'U';
        }

        static int LamAlef(char alef)
        {
            switch (alef)
            {
                case '\u0622': return 0xFEF5;
                case '\u0623': return 0xFEF7;
                case '\u0625': return 0xFEF9;
                case '\u0627': return 0xFEFB;
                default: return 0;
            }
        }

        static string Shape(string s)
        {
            var sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i], type = TypeOf(c);
                if (c < First || c > '\u064A' || type == 'N' || type == 'C')
                {
                    sb.Append(c);
                    continue;
                }
                char before = Neighbour(s, i, -1);
                bool joinsBefore = type != 'U' && (before == 'D' || before == 'C');
                int ligature = c == Lam && i + 1 < s.Length ? LamAlef(s[i + 1]) : 0;
                if (ligature != 0)
                {
                    sb.Append((char)(ligature + (joinsBefore ? 1 : 0)));
                    i++;
                    continue;
                }
                char after = Neighbour(s, i, 1);
                bool joinsAfter = type == 'D' && (after == 'R' || after == 'D' || after == 'C');
                int form = joinsBefore && joinsAfter ? 3 : joinsAfter ? 2 : joinsBefore ? 1 : 0;
                sb.Append((char)(isolated[c - First] + form));
            }
            return sb.ToString();
        }

        // Digits and Latin letters, with what lies between two of them, keep left-to-right order.
        static bool IsLeftToRight(char c)
        {
            return char.IsDigit(c) || (char.IsLetter(c) && !(c >= '\u0590' && c <= '\u08FF') && !(c >= '\uFB1D' && c <= '\uFEFF'));
        }

        static char Mirror(char c)
        {
            const string pairs = "()[]{}<>«»";
            int i = pairs.IndexOf(c);
            return i < 0 ? c : pairs[i ^ 1];
        }

        static string ToVisualOrder(string s)
        {
            var pieces = new List<string>();
            for (int i = 0; i < s.Length;)
            {
                int end = i + 1;
                if (IsLeftToRight(s[i]))
                {
                    for (int j = end; j < s.Length && (IsLeftToRight(s[j]) || !IsArabic(s[j])); j++)
                        if (IsLeftToRight(s[j])) end = j + 1;
                    pieces.Add(s.Substring(i, end - i));
                }
                else
                {
                    while (end < s.Length && IsMark(s[end])) end++;
                    string cluster = s.Substring(i, end - i);
                    pieces.Add(cluster.Length == 1 ? Mirror(cluster[0]).ToString() : cluster);
                }
                i = end;
            }
            pieces.Reverse();
            return string.Concat(pieces);
        }

        static bool IsArabic(char c) { return (c >= '\u0600' && c <= '\u06FF') || (c >= '\uFB50' && c <= '\uFEFF'); }
    }
}
