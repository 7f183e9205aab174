/*
 * A FileProviderLevel is one numbered, labelled level of a hierarchy that is built from file data.
 * getMember finds or creates a member, keyed by its full ancestor path and its name, so the same
 * name under different parents gives separate members. When a member is created, it is registered
 * with its node type and its parent, and it can also receive CSV record details. clearMemberCache
 * starts a new, empty map, and later lookups then build fresh members.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.@file.csv;
using dramevel.ip.bi.util.builder.bi;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.hierarchy
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalLevel" })]
    internal sealed class FileProviderLevel : Object, IRelationalLevel
    {
        private int number;

        private string text;

        // LinkedHashMap keeps insertion order, so getNodes lists members in the order they were
        // created.
        private Map nodes;

        public List getNodes()
        {
            // Returns a new list, so a caller that changes it does not change this level's map.
            return new ArrayList(nodes.values());
        }

        public void clearMemberCache()
        {
            // Only this level's map is replaced. Members that were already added to node types or
            // parents stay there.
            nodes = new LinkedHashMap();
        }

        public int getLevelNumber()
        {
            return number;
        }

        public string getLevelText()
        {
            return text;
        }

        internal FileProviderLevel(int number, string text)
        {
            this.number = number;
            this.text = text;
            nodes = new LinkedHashMap();
        }

        internal FileProviderHierarchyMember getMember(string key)
        {
            return (FileProviderHierarchyMember)nodes.get(key);
        }

        // The key is built as "[" + each ancestor's internal name + "\" + name + "]". For example,
        // ancestors A and B with name C give "[A\B\C]", and a root member C gives "[C]".
        internal FileProviderHierarchyMember getMember(FileProviderNode parent, string name, bool isLeaf, FileProviderNodeType nodeType, CSVHierarchicalRecords records)
        {
            List path = (parent == null) ? new ArrayList(1) : parent.getPath();
            if (parent != null)
            {
                path.add(parent);
            }

            // The builder comes from a pool, and resolveAndRelease below both produces the string
            // and returns the builder to the pool.
            BiStringBuilder keyBuilder = BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(FileProviderLevel).TypeHandle));
            keyBuilder.append("[");
            Iterator pathIterator = path.iterator();
            while (pathIterator.hasNext())
            {
                FileProviderHierarchyMember pathMember = (FileProviderHierarchyMember)pathIterator.next();
                keyBuilder.append(pathMember.getInternalName()).append("\\");
            }
            keyBuilder.append(name).append("]");
            string key = keyBuilder.resolveAndRelease();

            // On a duplicate key, the existing member is returned. It is not registered again and
            // records is not applied to it.
            if (nodes.containsKey(key))
            {
                return (FileProviderHierarchyMember)nodes.get(key);
            }

            FileProviderHierarchyMember member;
            if (isLeaf)
            {
                // nodes.size() gives the new member's position within this level: 0 for the first
                // one created, 1 for the next, and so on.
                member = new FileProviderLeaf(parent, nodeType, name, nodes.size());
            }
            else
            {
                member = new FileProviderNode(parent, nodeType, this, name, nodes.size());
            }
            nodeType.addMember(member);
            if (parent != null)
            {
                parent.addChild(member);
            }
            nodes.put(key, member);
            // records is optional. When it is null, the member gets no record details.
            if (records != null)
            {
                member.setRecordDetails(records);
            }
            return member;
        }

        public override string ToString()
        {
            return new StringBuilder(String.valueOf(getLevelNumber())).append(" ").append(getLevelText()).ToString();
        }
    }
}
