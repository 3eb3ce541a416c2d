using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Sherlock
{
internal class ClsXml
{
	internal static string XmlStart()  // XML file starter string
	{
		return @"<?xml version=""1.0"" encoding=""UTF-8""?>";
	}
	internal static string WrapXmlKeyVal(string strKey, string strVal ) 
	{
		// An empty value gives a self-closing tag, for example "<Note />". A null value throws,
		// because Length is read. The value is escaped, so "&", "<" and ">" keep the file well formed.
		if (strVal.Length == 0) return string.Format(@"<{0} />",strKey);
		else return string.Format(@"<{0}>{1}</{0}>",strKey,System.Security.SecurityElement.Escape(strVal));
	}
	internal static string XmlKeyOpen(string strKey  ) 
	{
		return string.Format(@"<{0}>",strKey);
	}
	internal static string XmlKeyClose(string strKey  ) 
	{
		return string.Format(@"</{0}>",strKey);
	}
	internal static string UnWrapKeyVal(string strXml)
	{
		// remove <xxxxxx ...>, <xxxxxx /> and </xxxxxx>, then unescape the value
		string str = strXml;
		string pattern = "";
		// Only the first opening tag found is matched. Replace then removes every occurrence of
		// that exact text; a tag that is not there is left alone.
		Regex reo = new Regex( @"<\w+(\s+\w*\s*=\s*(""[^""]*""|'[^']*'))*\s*/?>");
		Regex rec = new Regex(@"</\w+\s*>");
		
		// For "<Name>Bob</Name>", the first pass leaves "Bob</Name>" and the second pass leaves
		// "Bob".
		pattern = reo.Match(strXml).ToString();
		if (pattern.Length > 0) str = str.Replace(pattern,@"");
		// The closing tag is looked for in the string that has already been stripped.
		pattern = rec.Match(str).ToString();
		if (pattern.Length > 0) str = str.Replace(pattern,@"");
        return System.Net.WebUtility.HtmlDecode(str.Trim());
	}
}
}
