/*
 * Holds one where-used entry read from an RFC table: the object type, key and text, a role with
 * its text, and a parent text. The constructor reads each value by column name through the
 * IRfcStructure view of the table and routes it through the public setters, so a subclass that
 * overrides a setter changes what the constructor stores. Only the object type is converted,
 * mapped from its native string by NodeTypeMapper; the other values are kept as returned.
 */
using java;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
    [Implements(new string[] { "dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc.IOsMasterWhereUsedElement" })]
    public class OsMasterWhereUsedElement : java.lang.Object, IOsMasterWhereUsedElement
    {
        private OsNodeType objType;
        private string objKey;
        private string objText;
        private string role;
        private string roleText;
        private string parentText;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 172, 104, 113, 113, 113, 113, 113, 113 })]
        internal OsMasterWhereUsedElement(IRfcTable rfcTable)
        {
            // The table is cast to IRfcStructure for every read, so the object passed in must
            // implement that interface or the constructor throws.
            setObjType(((IRfcStructure)rfcTable).getString("OBJ_TYPE"));
            setObjKey(((IRfcStructure)rfcTable).getString("OBJ_KEY"));
            setObjText(((IRfcStructure)rfcTable).getString("OBJ_TEXT"));
            setRole(((IRfcStructure)rfcTable).getString("ROLE"));
            setRoleText(((IRfcStructure)rfcTable).getString("ROLE_TEXT"));
            setParentText(((IRfcStructure)rfcTable).getString("PARENT_TEXT"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 4, 108 })]
        public virtual void setObjType(string nativeType)
        {
            // Stores the mapped node type, not the native string, so the native value cannot be
            // recovered through getObjType.
            objType = NodeTypeMapper.getNodeType(nativeType);
        }

        public virtual void setObjKey(string objKey)
        {
            this.objKey = objKey;
        }

        public virtual void setObjText(string objText)
        {
            this.objText = objText;
        }

        public virtual void setRole(string role)
        {
            this.role = role;
        }

        public virtual void setRoleText(string roleText)
        {
            this.roleText = roleText;
        }

        public virtual void setParentText(string parentText)
        {
            this.parentText = parentText;
        }

        public virtual OsNodeType getObjType()
        {
            return objType;
        }

        public virtual string getObjKey()
        {
            return objKey;
        }

        public virtual string getObjText()
        {
            return objText;
        }

        public virtual string getRole()
        {
            return role;
        }

        public virtual string getRoleText()
        {
            return roleText;
        }

        public virtual string getParentText()
        {
            return parentText;
        }
    }
}
