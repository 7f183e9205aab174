/*
 * Exposes the stored versions of a provider document as a list of resource items. The base class
 * builds the list once in its constructor by fetching the text of each version the document
 * reports. The list subclass answers indexing, size and iteration from that snapshot, alongside a
 * changed flag that callers set and read.
 */
using System;

using java;
using java.util;

using dramevel.ip.bi.bics.dataaccess.consumer.documents;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.documents;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.documents
{

    public class BiResourceBase : java.lang.Object, IBiResourceListDetails
    {
        internal IProviderDocument providerDocumentValue;
        internal List biResourceListValue;

        protected internal IProviderDocument providerDocument
        {
            get { return providerDocumentValue; }
            internal set { providerDocumentValue = value; }
        }

        protected internal List biResourceList
        {
            get { return biResourceListValue; }
            internal set { biResourceListValue = value; }
        }

        internal BiResourceBase(IProviderDocument document)
        {
            providerDocument = document;

            // Capacity is the version count, but versions whose text is null are skipped, so the
            // list can be shorter than the version list and an item's index need not match its
            // version's position; for example, versions 1, 2 and 3 with no text for 2 give two
            // items, for versions 1 and 3.
            biResourceList = new ArrayList(providerDocument.getVersions().size());
            for (int count = 0; count < providerDocument.getVersions().size(); count++)
            {

                // Versions come back as boxed java Integers and are unboxed before being passed to
                // getText and to the resource.
                byte[] data = providerDocument.getText(((java.lang.Integer)providerDocument.getVersions().get(count)).intValue());

                if (data != null)
                {
                    BiResource biResource = new BiResource(((java.lang.Integer)providerDocument.getVersions().get(count)).intValue(), providerDocument.getDocumentType(), data);
                    biResourceList.add(new BiResourceListItem(biResource));
                }
            }


        }
        public virtual int getDocumentId()
        {
            return providerDocument.getDocumentId().intValue();
        }
    }

    public class BiResourceList : BiResourceBase, IBIResourceList
    {
        /// <summary>
        /// Starts false and changes only through setChanged.
        /// </summary>
        private bool changed;

        internal BiResourceList(IProviderDocument document) : base(document) { }

        /// <summary>
        /// The index refers to the filtered list built in the constructor, not to the document's
        /// version positions.
        /// </summary>
        public virtual IBIResourceListItem resourceAt(int index)
        {
            return (IBIResourceListItem)biResourceList.get(index);
        }

        public virtual int size()
        {
            return biResourceList.size();
        }

        public virtual Iterator iterator()
        {
            return biResourceList.iterator();
        }

        public virtual void addResource(IBIResource resource)
        {
        }

        public virtual void removeResource(IBIResource resource)
        {
        }

        public virtual void setChanged(bool isChanged)
        {
            changed = isChanged;
        }

        public virtual bool isChanged()
        {
            return changed;
        }

        public virtual void addListItem(IBIResourceListItem item)
        {
        }

        public virtual void merge(IBIResourceList listToMerge, bool ignoreDuplicates)
        {
        }

        public virtual IBIResourceList copy()
        {
            return null;
        }
    }
}
