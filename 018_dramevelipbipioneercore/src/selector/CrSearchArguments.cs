namespace dramevel.ip.bi.pioneer.core.selector
{
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using System;

    /// <summary>
    /// Holds Search Arguments For Selector Search 
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Search: {SearchString}, Attributes: {SearchAttribute}")]
    public class CrSearchArguments : ICloneable
    {
        /// <summary>
        /// Gets or sets the search string.
        /// </summary>
        public String SearchString
        {
            get
            {
                return this._searchString;
            }

            set
            {
                this._searchString = value;
                // Stored trimmed, so "  abc " and "abc" read back the same; a null value stays
                // null instead of throwing.
                this._searchString = this._searchString?.Trim();
            }
        }

        /// <summary>
        /// Gets or sets the search in. This is used to specify what the search will be applied on -Key/Text/Key+Text..
        /// </summary>
        public SearchProperty SearchIn
        {
            get
            {
                return this._searchIn;
            }

            set
            {
                this._searchIn = value;
            }
        }

        /// <summary>
        /// Gets or sets the presentation for which the search results will be provided
        /// </summary>
        public Presentation SearchPresentation
        {
            get
            {
                return this._searchPresentation;
            }

            set
            {
                this._searchPresentation = value;
            }
        }

        /// <summary>
        /// Gets or sets the search attribute.
        /// </summary>
        public CrSelectorAttribute SearchAttribute
        {
            get
            {
                return this._searchAttribute;
            }

            set
            {
                this._searchAttribute = value;
            }
        }

        /// <summary>
        /// Gets the has results. This is set once from InA
        /// </summary>
        public Boolean? HasResults
        {
            get
            {
                return this._hasResults;
            }

            // First value wins: once HasResults holds true or false, later sets are ignored,
            // including a later null.
            set
            {
                // this should not be overwritten once set - value from serialized object can be stale.
                if (this._hasResults.HasValue)
                {
                    return;
                }

                this._hasResults = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CrSearchArguments"/> class.
        /// </summary>
        public CrSearchArguments()
        {
        }

        /// <summary>
        /// Create a copy.
        /// </summary>
        /// <param name="toCopy">The search arguments to copy, including HasResults</param>
        public CrSearchArguments(CrSearchArguments toCopy)
        {
            this._searchIn = toCopy.SearchIn;
            // Uses the field to take the already trimmed value as is.
            this._searchString = toCopy._searchString;
            this._searchPresentation = toCopy.SearchPresentation;
            this._searchAttribute = toCopy.SearchAttribute;
            // Copies the raw field, bypassing the setter, so the copy keeps HasResults even though
            // the setter would refuse to overwrite it.
            this._hasResults = toCopy._hasResults;
        }

        /// <summary>
        /// Determines whether the specified <see cref="CrSearchArguments"/> is equal to the current <see cref="CrSearchArguments"/>.
        /// </summary>
        /// <param name="searchArguments">The search Arguments.</param>
        /// <returns>
        /// True if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        public Boolean Equals(CrSearchArguments searchArguments)
        {
            if (searchArguments == null)
            {
                return false;
            }

            // Null and null match, null and empty do not, and the comparison is ordinal and case
            // sensitive after trimming.
            if (!this.SameStringValue(this.SearchString, searchArguments.SearchString))
            {
                return false;
            }

            if (this.SearchIn != searchArguments.SearchIn)
            {
                return false;
            }

            // Attribute names only matter for attribute searches; a missing attribute on one side
            // only, which can happen after deserialization since the field is not serialized,
            // makes the arguments unequal, and missing attributes on both sides match.
            if (this.SearchIn == SearchProperty.Attribute
                && !(this.SearchAttribute == null && searchArguments.SearchAttribute == null)
                && (this.SearchAttribute == null || searchArguments.SearchAttribute == null
                    || !this.SameStringValue(this.SearchAttribute.Name, searchArguments.SearchAttribute.Name)))
            {
                return false;
            }

            // Reference comparison through Object: two distinct but equivalent presentations are
            // not equal, and any Equals overload on Presentation is not used.
            return (Object)this.SearchPresentation == (Object)searchArguments.SearchPresentation;
        }

        /// <summary>
        /// Is this a search on text?
        /// </summary>
        /// <returns>True - if search should happen on Text </returns>
        public Boolean IsTextSearch()
        {
            // NameDescription counts as both a text search and a key search, so callers may treat
            // one set of arguments as both.
            return this.IsValidForSearch() && (this.SearchIn == SearchProperty.Description || this.SearchIn == SearchProperty.NameDescription);
        }

        /// <summary>
        /// Should a search happen on Attribute
        /// </summary>
        /// <returns>Yes it should</returns>
        public Boolean IsAttributeSearch()
        {
            return this.IsValidForSearch() && this.SearchIn == SearchProperty.Attribute;
        }

        /// <summary>
        /// Is This a search on Key?
        /// </summary>
        /// <returns>Yes it is </returns>
        public Boolean IsKeySearch()
        {
            return this.IsValidForSearch() && (this.SearchIn == SearchProperty.Name || this.SearchIn == SearchProperty.NameDescription);
        }

        /// <summary>
        /// Search Arguments are valid for search
        /// </summary>
        /// <returns>Yes they are</returns>
        public Boolean IsValidForSearch()
        {
            // Because the setter trims, a string of only spaces is empty here and the search is
            // rejected.
            if (String.IsNullOrEmpty(this.SearchString))
            {
                return false;
            }

            // An attribute search needs an attribute; after deserialization SearchAttribute is
            // always null, so such arguments are invalid until it is set again.
            if (this.SearchIn == SearchProperty.Attribute && this.SearchAttribute == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines whether the specified str1 and str2 are equal to the current <see cref="CrSearchArguments"/>.
        /// </summary>
        /// <param name="str1">The string 1.</param>
        /// <param name="str2">The string 2.</param>
        /// <returns>
        /// True if the strings are the same.; otherwise, false.
        /// </returns>
        private Boolean SameStringValue(String str1, String str2)
        {
            if (str1 == null && str2 == null)
            {
                return true;
            }

            if (str1 == null || str2 == null)
            {
                return false;
            }

            // The trims are needed for strings that reach here without the setter.
            return str1.Trim().Equals(str2.Trim());
        }

        /// <summary>
        /// Create a copy of the search arguments. Presentation and attribute are shared with this instance.
        /// </summary>
        /// <returns>Returns duplicate object</returns>
        public Object Clone()
        {
            // MemberwiseClone already copies every field, including HasResults, and the two
            // assignments below set the same references again, so presentation and attribute stay
            // shared, not copied.
            CrSearchArguments clonedSearchObject = (CrSearchArguments)this.MemberwiseClone();
            clonedSearchObject.SearchPresentation = this.SearchPresentation;
            clonedSearchObject.SearchAttribute = this.SearchAttribute;
            return clonedSearchObject;
        }

        /// <summary>
        /// Search string
        /// </summary>
        private String _searchString;

        /// <summary>
        /// Search Property to be search on
        /// </summary>
        private SearchProperty _searchIn;

        /// <summary>
        /// Presentation in which search results will be displayed
        /// </summary>
        [NonSerialized]
        private Presentation _searchPresentation = null;

        /// <summary>
        /// Search Attribute
        /// </summary>
        [NonSerialized]
        private CrSelectorAttribute _searchAttribute = null;

        /// <summary>
        /// Search Results
        /// </summary>
        private Boolean? _hasResults = null;
    }
}
