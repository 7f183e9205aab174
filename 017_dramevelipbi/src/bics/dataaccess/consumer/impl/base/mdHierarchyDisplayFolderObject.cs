/*
 * Presents display folders of metadata hierarchies to the consumer side as a tree whose children
 * are built only when first asked for. An instance comes either straight from a consumer
 * hierarchy, as a non-node, or from a provider folder plus a characteristic. The characteristic
 * turns the provider's hierarchy name and version into the matching consumer hierarchy. On the
 * first getChildren call, each provider child is wrapped in a new instance that shares this
 * object's characteristic and points back here as its parent. The session anchor comes from the
 * characteristic, so building children needs a characteristic.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{
    using java;
    using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.@base.application.@base;
    using dramevel.ip.bi.@base.application.@base.impl;
    using dramevel.ip.bi.@base.service.session;

    [IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.base.IDisplayFolderObject", "com.sa" +
        "p.ip.bi.base.service.session.ISessionBoundObject" })]
    [IKVM.Attributes.Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/consumer/base/IDisplayFolderObject<Lcom" +
        "/sap/ip/bi/bics/dataaccess/consumer/metadata/IMdHierarchy;>;Lcom/sap/ip/bi/base/" +
        "service/session/ISessionBoundObject;")]
    public class MdHierarchyDisplayFolderObject : global::java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.@base.IDisplayFolderObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        // Source of the child folders for getChildren; stays null for instances built from a
        // consumer hierarchy or from a null provider folder.
        [IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderDisplayFolderObject" +
            "<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderMdHierarchy" +
            ";>;")]
        private dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderDisplayFolderObject providerDisplayFolder;

        // Set once by either constructor; it is the empty string when the provider folder passed
        // in is null.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private string name;

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private string text;

        // Resolves provider hierarchies into consumer ones and supplies the session anchor; every
        // child gets this same reference.
        private dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic;

        // False unless a provider folder reports itself as a node; getObject refuses to return a
        // hierarchy while this is true.
        private bool node;

        // Null until the first successful getChildren call; afterwards holds one wrapper per
        // provider child, in the provider's order.
        [IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataacces" +
            "s/consumer/base/IDisplayFolderObject<Lcom/sap/ip/bi/bics/dataaccess/consumer/met" +
            "adata/IMdHierarchy;>;>;")]
        private dramevel.ip.bi.@base.application.@base.IModifiableListBase children;

        // The resolved hierarchy; null means the folder carries no object, which is exactly what
        // hasObject reports.
        private dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy mdHierachy;

        // Set by the parent's setup when this instance is created as a child; stays null for a
        // folder built directly.
        [IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/dataaccess/consumer/base/IDisplayFolderObject<Lcom/sap/ip/bi/" +
            "bics/dataaccess/consumer/metadata/IMdHierarchy;>;")]
        private dramevel.ip.bi.bics.dataaccess.consumer.@base.IDisplayFolderObject parentFolder;

        // Builds a non-node entry from a consumer hierarchy and copies its name and text. The
        // provider folder and characteristic stay null, and getChildren and getSessionAnchor both
        // read them.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                28, 104, 103, 103, 108, 108})]
        public MdHierarchyDisplayFolderObject(dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy mdHierarchy)
        {
            this.setMdHierarchy(mdHierarchy);
            this.node = false;
            // The hierarchy is dereferenced here, so a null argument fails after the field has
            // already been assigned.
            this.name = mdHierarchy.getName();
            this.text = mdHierarchy.getText();
        }

        // Builds an entry from a provider folder; a null folder yields empty name and text, node
        // false and no hierarchy.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderDisplayFolderO" +
            "bject<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderMdHier" +
            "archy;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristic;)V")]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                159, 189, 136, 103, 102, 108, 108, 101, 107, 139,
                135, 102, 108, 107, 108, 115, 167})]
        public MdHierarchyDisplayFolderObject(dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderDisplayFolderObject providerDisplayFolderObject, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic)
        {
            this.providerDisplayFolder = providerDisplayFolderObject;
            if (null != providerDisplayFolderObject)
            {
                this.name = providerDisplayFolderObject.getName();
                this.text = providerDisplayFolderObject.getText();
            }
            else
            {
                this.name = "";
                this.text = "";
            }

            this.characteristic = characteristic;
            if (null != providerDisplayFolderObject)
            {
                // The node flag is copied only from a non-null provider folder; otherwise it keeps
                // its default of false.
                this.node = providerDisplayFolderObject.isNode();
                if (providerDisplayFolderObject.hasObject())
                {
                    // The provider's object is cast to the provider hierarchy type. Its name and
                    // version are then looked up on the characteristic, so a provider hierarchy
                    // named H1 with version A resolves through getMdHierarchy("H1", "A").
                    dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy providerMdHierarchy = (dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy)providerDisplayFolderObject.getObject();
                    dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy mdHierarchy = characteristic.getMdHierarchy(providerMdHierarchy.getHierarchyName(), providerMdHierarchy.getVersion());
                    // If the lookup returns null, the field stays null and hasObject later reports
                    // false.
                    this.setMdHierarchy(mdHierarchy);
                }
            }
        }

        // Single place that assigns the hierarchy, shared by both constructors.
        private void setMdHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy mdHierachy)
        {
            this.mdHierachy = mdHierachy;
        }

        // Fills the children list from the provider's child folders. A null list leaves children
        // null, so the next getChildren call tries again. Three provider children give three
        // wrappers in the same order.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProvid" +
            "erDisplayFolderObject<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optiona" +
            "l/IProviderMdHierarchy;>;>;)V")]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                115, 134, 247, 70, 103, 109, 109, 103, 237, 60,
                237, 71})]
        private void setup(java.util.List @object)
        {
            if (null != (object)@object)
            {
                // Creating the list needs the session anchor, which comes from the characteristic.
                this.children = ModifiableList.createModifiableList(this.getSessionAnchor(), @object.size());
                for (int i = 0; i < @object.size(); i++)
                {
                    dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderDisplayFolderObject providerDisplayFolderObject = (dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderDisplayFolderObject)@object.get(i);
                    MdHierarchyDisplayFolderObject displayFolderObject = new MdHierarchyDisplayFolderObject(providerDisplayFolderObject, this.characteristic);
                    // Each child records this folder as its parent, which gives getParentFolder
                    // its upward link.
                    displayFolderObject.setParentFolder(this);
                    ((IModifiableList)this.children).add(displayFolderObject);
                }
            }
        }

        public virtual bool isNode()
        {
            return this.node;
        }

        public virtual string getName()
        {
            return this.name;
        }

        // The anchor belongs to the characteristic; this object has none of its own.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(86)]
        public virtual dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
        {
            return this.characteristic.getSessionAnchor();
        }

        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/base/IDisplayFolderObject<Lcom/sap/ip/bi/b" +
            "ics/dataaccess/consumer/metadata/IMdHierarchy;>;)V")]
        public virtual void setParentFolder(dramevel.ip.bi.bics.dataaccess.consumer.@base.IDisplayFolderObject displayFolder)
        {
            this.parentFolder = displayFolder;
        }

        // Throws UnsupportedOperationException when the node flag is set. Otherwise it returns the
        // hierarchy, which may be null, so callers can test hasObject first.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                55, 107, 191, 16 })]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy getObject()
        {
            if (this.isNode())
            {
                throw new java.lang.UnsupportedOperationException("Display Folder " + this.getName() + " is not a node!");
            }

            return this.mdHierachy;
        }

        // Lazy: the first call builds the list through setup from the provider folder's children,
        // and later calls return the cached list. This requires a provider folder.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataac" +
            "cess/consumer/base/IDisplayFolderObject<Lcom/sap/ip/bi/bics/dataaccess/consume" +
            "r/metadata/IMdHierarchy;>;>;")]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                44, 107, 145 })]
        public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getChildren()
        {
            if (this.children == null)
            {
                this.setup(this.providerDisplayFolder.getChildren());
            }

            return this.children;
        }

        [IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bics/dataaccess/consumer/base/IDisplayFolderObject<Lcom/sap/ip/bi/" +
        "bics/dataaccess/consumer/metadata/IMdHierarchy;>;")]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.@base.IDisplayFolderObject getParentFolder()
        {
            return this.parentFolder;
        }

        // Alternative names are not kept: this always returns null, in line with
        // hasAlternativeName returning false.
        public virtual string getAlternativeName()
        {
            return null;
        }

        public virtual string getText()
        {
            return this.text;
        }

        public virtual bool hasAlternativeName()
        {
            return false;
        }

        // True exactly when a hierarchy was passed in or resolved; the node flag plays no part
        // here.
        public virtual bool hasObject()
        {
            if (null != this.mdHierachy)
            {
                return true;
            }

            return false;
        }

        // Routes untyped interface calls to the typed getObject, so the same node check applies.
        [IKVM.Attributes.HideFromJava]
        object dramevel.ip.bi.bics.dataaccess.consumer.@base.IDisplayFolderObject.getObject()
        {
            return getObject();
        }
    }
}
