//C# file
using System;
using System.Collections.Generic;
using FreeImageAPI;

namespace CloudDocumentReader
{
    /// <summary>
    /// Finds every start index of a search string in a text, overlapping matches included.
    /// </summary>
    class SearchHelper
    {
        //Declare variables:
        private string text;
        private string searchString;
        private List<int> resultIndexes;
        bool isEndOfText = false;

        public SearchHelper(string text, string searchString)
        {
            this.text = text;
            this.searchString = searchString;
            resultIndexes = new List<int>();
        }

        /// <summary>
        /// Performs the search.
        /// </summary>
        /// <returns></returns>
        public List<int> Search()
        {
            // Clearing here lets the same helper be searched again without duplicating earlier
            // results.
            resultIndexes.Clear();
            isEndOfText = false;
            int startIndex = 0;

            while (!isEndOfText)
            {
                // An empty search string matches at every index up to the text's length, and no
                // further.
                startIndex = startIndex <= text.Length ? text.IndexOf(searchString, startIndex) : -1;
                if (startIndex != -1)
                {
                    resultIndexes.Add(startIndex);
                    // Advancing by one rather than by the string length keeps overlapping hits:
                    // "aa" in "aaa" gives 0 and 1.
                    ++startIndex;
                }
                else
                {
                    isEndOfText = true;
                }
            }

            // The same list instance is returned on each call, so a later Search changes results a
            // caller still holds.
            return resultIndexes;
        }
    }
}
