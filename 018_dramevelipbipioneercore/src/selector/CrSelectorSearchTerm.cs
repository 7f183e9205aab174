/*
 * Carries a search pattern and whether it must match exactly, plus optional hints. The constructor
 * sets only Pattern and IsExactMatch, so StartsWith, EndsWith and Contains remain null unless a
 * caller assigns them, as StarPatternSearchTermBuilder does for Contains.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.selector
{
    /// <summary>
    /// Search term for CrSelector search.
    /// </summary>
    public class CrSelectorSearchTerm
    {
        public string Pattern { get; set; }
        public bool IsExactMatch { get; set; }
        public string StartsWith { get; set; }
        public string EndsWith { get; set; }
        public string[] Contains { get; set; }
        
        public CrSelectorSearchTerm(string iPattern, bool iIsExactMatch)
        {
            Pattern = iPattern;
            IsExactMatch = iIsExactMatch;
        }
    }
}
