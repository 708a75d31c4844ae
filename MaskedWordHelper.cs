/*
 * Cleans chat text using two matchers that Init loads from config row 1, a blocked-word list and
 * an allowed-word list. ConversionMaskedWord first turns disallowed characters into '*', then runs
 * the allowed-word pass, then stars blocked words. Init must run before ConversionMaskedWord or
 * IsMaskedWord.
 */
using Common;
public static class MaskedWordHelper
{
	static private StringMatchEx m_kWords;
	static private StringMatchEx m_kAllWords;

	static public void Init()
	{
		var list = Config_MaskWords.Instance.Get(1).kText;
		m_kWords = new StringMatchEx();
		m_kWords.SetKeywords(list);

		list = Config_MaskAllowWords.Instance.Get(1).kText;
		m_kAllWords = new StringMatchEx();
		m_kAllWords.SetKeywords(list);

	}

	static public string ConversionMaskedWord(string kContent)
	{
		// 先过特殊字符
		kContent = CustomMask(kContent);
		// 之间过允许的词语
		kContent = m_kAllWords.Replace_Reverse(kContent, '*');
		// 替换脏字
		kContent = m_kWords.Replace(kContent, '*');
		return kContent;
	}

	/// <summary>
	/// 转换 的特殊字符
	/// </summary>
	static public string CustomMask(string kContent)
	{
		// Each character goes through the char overload, so the result keeps the input's length.
		System.Text.StringBuilder kStringBuilder = new System.Text.StringBuilder(kContent);
		for (int i = 0; i < kStringBuilder.Length; i++)
		{
			kStringBuilder[i] = CustomMask(kStringBuilder[i]);
		}
		return kStringBuilder.ToString();
	}

	/// <summary>
	/// 转换 的特殊字符
	/// </summary>
	static public char CustomMask(char v)
	{
		if (StringHelper.IsChinese(v))
		{
			return v;
		}
		if (StringHelper.IsNumber(v.ToString()))
		{
			return v;
		}
		switch (v)
		{
			case '.':
			case '。':

			case '[':
			case ']':
			case '！':
			case '!':
			case '/':
			case '\\':
			case '，':
			case ',':
			case '#':
				return v;
		}
		// Any other character becomes '*', so Latin letters and spaces are masked unless
		// StringHelper classes them as Chinese or numbers.
		return '*';
	}

	static public bool IsMaskedWord(string kContent)
	{
		// Checks the raw text against the blocked list only, without character masking.
		return m_kWords.ContainsAny(kContent);
	}

}
