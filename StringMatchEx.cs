using System.Collections.Generic;
using System.Text;

/// <summary>
/// Finds a set of keywords in a text, longest match first at each position: whether any occurs, and
/// the text with each occurrence (or everything but the occurrences) masked.
/// </summary>
public class StringMatchEx
{
    // Keywords by their first character, longest first.
    private readonly Dictionary<char, List<string>> m_kKeywordDict = new Dictionary<char, List<string>>();

    public void SetKeywords(List<string> kKeywords)
    {
        m_kKeywordDict.Clear();
        if (kKeywords == null)
            return;

        foreach (string kWord in kKeywords)
        {
            if (string.IsNullOrEmpty(kWord))
                continue;
            if (!m_kKeywordDict.TryGetValue(kWord[0], out List<string> kList))
                m_kKeywordDict.Add(kWord[0], kList = new List<string>());
            kList.Add(kWord);
        }
        foreach (List<string> kList in m_kKeywordDict.Values)
            kList.Sort((a, b) => b.Length.CompareTo(a.Length));
    }

    /// <summary> The length of the longest keyword starting at iIndex, 0 if none. </summary>
    private int MatchAt(string kText, int iIndex)
    {
        if (!m_kKeywordDict.TryGetValue(kText[iIndex], out List<string> kList))
            return 0;
        foreach (string kWord in kList)
        {
            if (string.CompareOrdinal(kText, iIndex, kWord, 0, kWord.Length) == 0)
                return kWord.Length;
        }
        return 0;
    }

    public bool ContainsAny(string kText)
    {
        for (int i = 0; i < kText.Length; i++)
        {
            if (MatchAt(kText, i) > 0)
                return true;
        }
        return false;
    }

    /// <summary> Each keyword occurrence becomes cMask, one per character. </summary>
    public string Replace(string kText, char cMask)
    {
        return Mask(kText, cMask, true);
    }

    /// <summary> Every character outside a keyword occurrence becomes cMask. </summary>
    public string Replace_Reverse(string kText, char cMask)
    {
        return Mask(kText, cMask, false);
    }

    private string Mask(string kText, char cMask, bool bMaskMatches)
    {
        StringBuilder kBuilder = new StringBuilder(kText);
        for (int i = 0; i < kText.Length;)
        {
            int iLength = MatchAt(kText, i);
            if (iLength > 0)
            {
                if (bMaskMatches)
                    for (int j = i; j < i + iLength; j++)
                        kBuilder[j] = cMask;
                i += iLength;
            }
            else
            {
                if (!bMaskMatches)
                    kBuilder[i] = cMask;
                i++;
            }
        }
        return kBuilder.ToString();
    }
}
