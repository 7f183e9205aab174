/*
 * Wraps an RFC comment table in which each row holds one version of a document, and exposes the
 * document's text, MIME type, id and version list. The table's row cursor is shared state. setup
 * moves it to the first row, version lookups scan and reposition it, and the getters that take no
 * version read whichever row it currently points at.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.documents
{
    using global::dramevel.ip.bi.bics.dataaccess.provider.queryview.documents;
    using global::java.lang;
    using global::java.util;
    using global::dramevel.ip.bi.@base.application.service.rfcproxy;
    
    public class ProviderDocument : ProviderDocumentBase, IProviderDocument
    {
        private IRfcTable rfcComment;

        private List listOfVersions;

        private bool changed;

        /// <summary>
        /// Returns the comment table filled by the base class's fillRfcTables, not the table passed
        /// to setup.
        /// </summary>
        internal virtual IRfcTable getRfcComments()
        {
            return this.rfcApplicationComment;
        }

        internal virtual IRfcTable getRfcCatalogIndex()
        {
            return this.rfcApplicationCommentCatalogIndex;
        }

        /// <summary>
        /// Scans from the first row and returns the zero-based index of the first row whose VERSION
        /// equals the argument, or -1 if none does. The cursor is left on the last row inspected.
        /// </summary>
        private int findRfcTableRow(int version)
        {
            var rfcComment = this.rfcComment;
            rfcComment.setRow(0);
            var rowIndex = 0;
            do
            {
                var rowVersion = ((IRfcStructure)rfcComment).getInt("VERSION");
                if (rowVersion == version)
                    return rowIndex;

                rowIndex++;
            } while (this.rfcComment.hasNext() && this.rfcComment.nextRow());

            return -1;
        }

        public virtual byte[] getText()
        {
            return ((IRfcStructure)this.rfcComment).getBytes("DOCUMENT");
        }

        internal ProviderDocument()
        {
        }

        internal virtual void setup(IRfcTable to)
        {
            this.rfcComment = to;
            // Getters without a version read the current row, so start on the first one.
            this.rfcComment.setRow(0);
        }

        public virtual string getDocumentType()
        {
            return ((IRfcStructure)this.rfcComment).getString("MIMETYPE");
        }

        public virtual Integer getDocumentId()
        {
            return Integer.valueOf(((IRfcStructure)this.rfcComment).getString("ID"));
        }

        /// <summary>
        /// Built once from every row and then cached, so later changes to the table are not
        /// reflected. For rows with versions 1, 2 and 3 the list is [1, 2, 3].
        /// </summary>
        public virtual List getVersions()
        {
            if (this.listOfVersions == null)
            {
                this.rfcComment.setRow(0);
                this.listOfVersions = new ArrayList();
                do
                {
                    this.listOfVersions.add(Integer.valueOf(((IRfcStructure)this.rfcComment).getInt("VERSION")));
                }
                while (this.rfcComment.hasNext() && this.rfcComment.nextRow());
            }
            return this.listOfVersions;
        }

        /// <summary>
        /// Returns null when no row has the version. Otherwise it moves the cursor to the matching
        /// row so that getText reads that row.
        /// </summary>
        public virtual byte[] getText(int version)
        {
            var rowIndex = this.findRfcTableRow(version);
            if (rowIndex > -1)
            {
                this.rfcComment.setRow(rowIndex);
                return this.getText();
            }
            return null;
        }

        public virtual bool isChanged()
        {
            return this.changed;
        }

        public virtual void setChanged(bool isChanged)
        {
            var i = isChanged ? 1 : 0;
            this.changed = i != 0;
        }
    }
}
