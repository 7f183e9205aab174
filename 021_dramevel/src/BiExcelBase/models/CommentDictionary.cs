using System.Collections.Generic;

namespace BiExcelBase.models
{
    /// <summary>
    /// Cash for comment cell address and text
    /// </summary>
    public class CommentDictionary
    {
        #region struct
        /// <summary>
        /// Immutable snapshot: values are fixed at construction and never updated.
        /// </summary>
        public class CellAddress
        {
            public CellAddress(string oldText, int column, int row)
            {
                OldText = oldText;
                Column = column;
                Row = row;
            }
            public string OldText { get; }
            public int Column { get; }
            public int Row { get; }
        }
        #endregion

        #region Data Field

        /// <summary>
        /// Dictionary for cash comment cell address and text
        /// </summary>
        private readonly Dictionary<string, CellAddress> _documentIds = new Dictionary<string, CellAddress>();

        #endregion

        #region Public method

        /// <summary>
        /// Search document Id
        /// </summary>
        /// <param name="systemAlias">system alias</param>
        /// <param name="documentStore">document store</param>
        /// <param name="documentId">document Id</param>
        public CellAddress SearchDocumentId(string systemAlias, string documentStore, int documentId)
        {
            // Key joins the three parts with a double underscore; an alias or store that itself
            // contains "__" can collide with another pair, e.g. "a__b"+"c" and "a"+"b__c".
            string key = $"{systemAlias}__{documentStore}__{documentId}";
            CellAddress oldText;
            if (!_documentIds.TryGetValue(key, out oldText))
            {
                // Null means the document has no cached comment cell; callers must check before
                // reading Column or Row.
                return null;
            }

            return oldText;
        }

        /// <summary>
        /// Add document Id to dictionary
        /// </summary>
        /// <param name="systemAlias">system alias</param>
        /// <param name="documentStore">document store</param>
        /// <param name="documentId">document Id</param>
        /// <param name="oldText">old comment text</param>
        /// <param name="column">cell column</param>
        /// <param name="row">cell row</param>
        public void AddDocumentId(string systemAlias, string documentStore, int documentId,
            string oldText, int column, int row)
        {
            // First add wins: a later call with the same key leaves the stored column, row and
            // text unchanged, so a moved cell is not recorded.
            string key = $"{systemAlias}__{documentStore}__{documentId}";
            if (!_documentIds.ContainsKey(key))
            {
                _documentIds.Add(key, new CellAddress(oldText, column, row));
            }
        }

        #endregion
    }
}
