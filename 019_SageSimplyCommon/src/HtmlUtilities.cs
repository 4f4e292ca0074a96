/*
 * Strips markup by deleting every shortest run from "<" to the next ">", line breaks included,
 * leaving only the text between tags.
 */
using System;
using System.Text.RegularExpressions;

namespace Sage.Simply.Common
{
    /// <summary>
    /// Methods in this class work on string values.
    /// </summary>
    public class HtmlUtilities
    {
        public static string CleanHtml(string htmlString)
        {
            string regExHtml = @"<(.|\n)*?>";
            return Regex.Replace(htmlString, regExHtml, string.Empty);
        }
    }
}
