/*
 * Wraps an entry of a display-folder tree that is either a query-view structure member or a plain
 * directory. The two static factories set up the two kinds. A member entry copies its name,
 * alternative name and text from the member at creation and has an empty, unmodifiable child list.
 * A directory entry has no member, uses its one name for all three labels, and has a growable
 * child list. Whether an entry counts as a node depends only on whether a member is present.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.session;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
    /// <summary>Contains QvStructureMember to enhance its qualities by tree-extension properties. </summary>
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderDisplayFolderObject" })]
    public class INAQvDisplayFolderObject : Object, IProviderDisplayFolderObject, IObject
    {
        // Null for directory entries; this is the value hasObject and isNode check.
        private IProviderQvStructureMember member;

        private string name;

        private string alternativeName;

        private string text;

        // For member entries this is Collections.emptyList(), which rejects additions. Only
        // directory entries get an ArrayList that can hold children.
        private List children;

        private IProviderDisplayFolderObject parentFolder;

        private ISessionAnchor sessionAnchor;

        private INAQvDisplayFolderObject(IProviderQvStructureMember member, string name, string alternativeName, string text, List children, IProviderDisplayFolderObject parentFolder, ISessionAnchor sessionAnchor)
        {
            this.member = member;
            this.name = name;
            this.alternativeName = alternativeName;
            this.text = text;
            this.children = children;
            this.parentFolder = parentFolder;
            this.sessionAnchor = sessionAnchor;
        }

        public virtual bool hasObject()
        {
            if (getObject() != null)
            {
                return true;
            }
            return false;
        }

        public virtual IProviderQvStructureMember getObject()
        {
            return member;
        }

        // The labels are read once, here. Later changes to the member, or setChild, do not update
        // them. member must not be null, because its getters are called.
        public static IProviderDisplayFolderObject newMemberInstance(IProviderQvStructureMember member, IProviderDisplayFolderObject parentFolder, ISessionAnchor sessionAnchor)
        {
            return new INAQvDisplayFolderObject(member, member.getName(), member.getAlternativeName(), member.getText(), Collections.emptyList(), parentFolder, sessionAnchor);
        }

        public static IProviderDisplayFolderObject newDirectoryInstance(string name, IProviderDisplayFolderObject parentFolder, ISessionAnchor sessionAnchor)
        {
            // The name fills name, alternativeName and text, so hasAlternativeName is true
            // whenever name is not null.
            return new INAQvDisplayFolderObject(null, name, name, name, new ArrayList(), parentFolder, sessionAnchor);
        }

        public virtual string getName()
        {
            return name;
        }

        public virtual bool hasAlternativeName()
        {
            if (alternativeName != null)
            {
                return true;
            }
            return false;
        }

        public virtual string getAlternativeName()
        {
            return alternativeName;
        }

        public virtual string getText()
        {
            return text;
        }

        public virtual List getChildren()
        {
            return children;
        }

        public virtual IProviderDisplayFolderObject getParentFolder()
        {
            return parentFolder;
        }

        // Returns true for directories (no member) and false for member entries.
        public virtual bool isNode()
        {
            int node;
            if (hasObject())
            {
                node = 0;
            }
            else
            {
                node = 1;
            }
            return node != 0;
        }

        // The interface's untyped getObject forwards to the typed getter.
        object IProviderDisplayFolderObject.getObject()
        {
            return getObject();
        }

        // This replaces the wrapped member without updating name, alternativeName or text. A
        // non-null argument turns a directory entry into a non-node entry.
        protected internal virtual void setChild(INAQvStructureMember member)
        {
            this.member = member;
        }
    }
}
