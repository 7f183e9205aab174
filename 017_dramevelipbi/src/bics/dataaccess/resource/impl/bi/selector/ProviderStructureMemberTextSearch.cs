/*
 * Tells whether a member text contains a line break, by testing it against a fixed set of
 * line-feed sequences built once in the static constructor.
 */
using System;
using java;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
    public class ProviderStructureMemberTextSearch : java.lang.Object
    {
        private static string[] searchText;

        public static bool hasLineFeedCarriageReturn(string text)
        {
            bool result = false;
            string[] array = ProviderStructureMemberTextSearch.searchText;
            // The loop stops at the first match, and text containing only a bare carriage return,
            // such as "a\rb", returns false.
            for (int i = 0; i < array.Length; i++)
            {
                string character = array[i];
                if (java.lang.String.instancehelper_contains(text, java.lang.CharSequence.Cast(character)))
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Fills the search set before any call to hasLineFeedCarriageReturn can read it.
        /// </summary>
        static ProviderStructureMemberTextSearch()
        {
            string[] array = new string[]
            {
                "\r\n",
                "\n"
            };
            ProviderStructureMemberTextSearch.searchText = array;
        }

        public ProviderStructureMemberTextSearch()
        {
        }
    }
}
