namespace dramevel.ip.bi.pioneer.core.boe
{
    using dramevel.ip.bi.pioneer.core.utils;
    using System;
    /// <summary>
    /// Wrapper over a platform info object; Cuid and Id are read-only while Name and Description
    /// can be set.
    /// </summary>
    public interface ICrInfoObjectWrap
    {
        string Cuid { get; }

        int Id { get; }

        /// <summary>
        /// Plain name; GetLocalizedName returns the variant for a given locale.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        ///  Returns the localized name of the specified object
        /// </summary>
        /// <param name="locale"> [in] Specifies the display locale that CR_LOCALIZED_NAME would return.</param>
        string GetLocalizedName(string locale);

        string Description { get; set; }

        /// <summary>
        ///  Returns the Localized description of the specified object.
        /// </summary>
        /// <param name="locale">   [in] Specifies the display locale that CR_LOCALIZED_DESCRIPTION would return.</param>
        string GetLocalizedDescription(string locale);

        /// <summary>
        /// CreationTime and UpdateTime are read-only and come from the wrapped object.
        /// </summary>
        DateTime CreationTime { get; }

        DateTime UpdateTime { get; }

        string Kind { get; }

        string ParentCuid { get; }

        string OwnerCuid { get; }

        string Owner { get; }

        /// <summary>
        /// Typed as long, so callers must not narrow it to int without a range check.
        /// </summary>
        long ChildrenCount { get; }
    }
}
