// A small working replacement for the ArabicText component (the third-party "Arabic support" label script): it
// shapes Arabic letters into their joined presentation forms and puts the line in right-to-left display order.
using System;
using System.Text;
using UnityEngine;

/// <summary>
/// Writes its Text, shaped for display, into the UI Text on the same object while it is enabled.
/// </summary>
public class ArabicText : MonoBehaviour
{
    /// <summary>
    /// How many forms each letter has in the Presentation Forms-B block, letters U+0621..U+063A then
    /// U+0641..U+064A, whose forms follow one another from U+FE80 in that order: 1 isolated only (hamza),
    /// 2 isolated and final (joins only to the letter before), 4 isolated, final, initial and medial.
    /// </summary>
    const string Forms = "122224242444442222444444444444444224";
    /// <summary>
    /// Lam-alef ligatures take the alef after lam: U+FEF5 + 2 * index (isolated), + 1 (final).
    /// </summary>
    const string Alefs = "\u0622\u0623\u0625\u0627";
    const string Mirrored = "()[]{}<>";
    static readonly int[] firstForm = new int[Forms.Length];

    string text;

    static ArabicText()
    {
        for (int i = 1; i < Forms.Length; i++)
            firstForm[i] = firstForm[i - 1] + Forms[i - 1] - '0';
    }

    public string Text
    {
        get { return text; }
        set
        {
            text = value;
            if (enabled)
                GetComponent<UnityEngine.UI.Text>().text = Fix(value);
        }
    }

    /// <summary>
    /// The string as it is drawn left to right: letters joined, each line in right-to-left order.
    /// </summary>
    static string Fix(string s)
    {
        return string.Join("\n", Array.ConvertAll(Shape(s).Split('\n'), Reorder));
    }

    static int Index(char c)
    {
        if (c >= '\u0621' && c <= '\u063A')
            return c - 0x0621;
        if (c >= '\u0641' && c <= '\u064A')
            return c - 0x0641 + 26;
        return -1;
    }

    /// <summary>
    /// How a character joins: 0 not at all, 1 hamza, 2 to the letter before only, 4 on both sides (tatweel too).
    /// </summary>
    static int Joining(char c)
    {
        int i = Index(c);
        if (i < 0)
            return c == '\u0640' ? 4 : 0;
        return Forms[i] - '0';
    }

    /// <summary>
    /// The next character before (step -1) or after (step 1), skipping the vowel marks that joining passes through.
    /// </summary>
    static char Neighbour(string s, int i, int step)
    {
        for (i += step; i >= 0 && i < s.Length; i += step)
        {
            if (!(s[i] >= '\u064B' && s[i] <= '\u065F' || s[i] == '\u0670'))
                return s[i];
        }
        return '\0';
    }

    static string Shape(string s)
    {
        StringBuilder shaped = new StringBuilder(s.Length);
        for (int i = 0; i < s.Length; i++)
        {
            char c = s[i];
            bool joinsBefore = Joining(c) > 1 && Joining(Neighbour(s, i, -1)) == 4;
            bool joinsAfter = Joining(c) == 4 && Joining(Neighbour(s, i, 1)) > 1;
            int alef = i + 1 < s.Length ? Alefs.IndexOf(s[i + 1]) : -1;
            if (c == '\u0644' && alef >= 0)
            {
                shaped.Append((char)(0xFEF5 + 2 * alef + (joinsBefore ? 1 : 0)));
                i++;
            }
            else if (Index(c) >= 0)
            {
                int form = joinsBefore && joinsAfter ? 3 : joinsAfter ? 2 : joinsBefore ? 1 : 0;
                shaped.Append((char)(0xFE80 + firstForm[Index(c)] + form));
            }
            else
            {
                shaped.Append(c);
            }
        }
        return shaped.ToString();
    }

    static bool IsRtl(char c)
    {
        return !char.IsDigit(c) && (c >= '\u0590' && c <= '\u08FF' || c >= '\uFB1D' && c <= '\uFDFF' || c >= '\uFE70' && c <= '\uFEFF');
    }

    static bool IsLtr(char c)
    {
        return char.IsLetterOrDigit(c) && !IsRtl(c);
    }

    /// <summary>
    /// Reverses the line, keeping runs of digits and Latin (with the spaces and marks between them) in their
    /// order, and mirrors brackets outside those runs.
    /// </summary>
    static string Reorder(string line)
    {
        char[] chars = line.ToCharArray();
        Array.Reverse(chars);
        for (int start = 0; start < chars.Length; start++)
        {
            if (IsLtr(chars[start]))
            {
                int end = start;
                for (int k = start + 1; k < chars.Length && !IsRtl(chars[k]); k++)
                {
                    if (IsLtr(chars[k]))
                        end = k;
                }
                Array.Reverse(chars, start, end - start + 1);
                start = end;
            }
            else if (Mirrored.IndexOf(chars[start]) >= 0)
            {
                chars[start] = Mirrored[Mirrored.IndexOf(chars[start]) ^ 1];
            }
        }
        return new string(chars);
    }
}
