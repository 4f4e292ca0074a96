/*
 * Returns every start index of the find text within a cell's text, ignoring case when MatchCase is
 * off by upper-casing both strings first.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

// Performs the task of finding the specified string in the specified cell;
namespace Sage.Simply.DataViewerFramework.Domain
{
    public class FindHelper
    {
        public static List<int> FindStringInCell(FindInfo findInfo, string searchOn)
        {
            List<int> indexes = new List<int>();

            if (findInfo != null)
            {
                string findString = findInfo.FindText;
                // A null findInfo, an empty cell text or an empty find text yields an empty list.
                if (searchOn.Length != 0 && findString.Length != 0)
                {
                    if (!findInfo.MatchCase)
                    {
                        searchOn = searchOn.ToUpper();
                        findString = findString.ToUpper();
                    }
                    int index = searchOn.IndexOf(findString);
                    
                    while (index != -1)
                    {
                        indexes.Add(index);
                        // The search resumes one character past each hit, so overlapping matches
                        // are all reported; for example, "aa" in "aaa" gives 0 and 1.
                        index = searchOn.IndexOf(findString, index + 1);
                    }
                }
            }
            return indexes;
        }
    }
}
