/*
 * Value object for one node of an object-services tree, built by create from the current row of an
 * RFC table. create copies the row's fields into a new instance and fills two gaps. An empty
 * object key on certain folder types is taken from ROLE_KEY, and an empty technical name falls
 * back to the object key, then to the node id. All other members are plain getters and setters,
 * and ToString prints only the node id and the parent id.
 */
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc{
using System;
using System.Security;
using System.Security.Permissions;
using IKVM.Attributes;
using IKVM.Runtime;
using dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.util.builder.bi;

[Implements(new string[] {
    "dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc.IOsMasterNodeStructureBase"
})]
public class OsMasterNodeStructure : global::java.lang.Object, IOsMasterNodeStructureBase, IOsMasterNodeStructure {
	private string nodeId;
	private string parentId;
	private string objectKey;
	private string objectType;
	private string objectText;
	private string objectTechname;
	private string subobjectType;
	private string iconType;
	private string attributeKey;
	private string attributeText;
	private bool expander;
	private bool folder;
	private string lastChanged;
	private string lastChangedBy;

	[LineNumberTable(16)]
	public OsMasterNodeStructure() {
	}
	
	public virtual void setNodeId(
		string nodeId) {
		this.nodeId = nodeId;
	}
	
	public virtual void setParentId(
		string parentId) {
		this.parentId = parentId;
	}
	
	public virtual void setObjectKey(
		string objectKey) {
		this.objectKey = objectKey;
	}
	
	public virtual void setObjectTechname(
		string objectTechname) {
		this.objectTechname = objectTechname;
	}
	
	public virtual void setObjectText(
		string objectText) {
		this.objectText = objectText;
	}
	
	public virtual void setFolder(
		bool folder) {
		this.folder = folder;
	}
	
	[LineNumberTable(new byte[] {
		4, 134, 113, 113, 113, 113, 113, 113, 113, 241, 
		70, 123, 107, 103, 102, 127, 1, 241, 70, 130, 
		107, 98, 122, 130, 102, 127, 1, 108, 101, 204, 
		113, 113, 113, 113, 113, 145
	})]
	public static IOsMasterNodeStructureBase create(
		IRfcTable rfcTable) {
		// Reads from whatever row the table cursor is on, so the caller must position the cursor
		// before calling.
		OsMasterNodeStructure node = new OsMasterNodeStructure();
		node.setNodeId(((IRfcStructure) rfcTable).getString("NODE_ID"));
		node.setParentId(((IRfcStructure) rfcTable).getString("PARENT_ID"));
		node.setObjectKey(((IRfcStructure) rfcTable).getString("OBJ_KEY"));
		node.setObjectText(((IRfcStructure) rfcTable).getString("OBJ_TEXT"));
		node.setObjectType(((IRfcStructure) rfcTable).getString("OBJ_TYPE"));
		node.setSubobjectType(((IRfcStructure) rfcTable).getString("SUBOBJECT_TYPE"));
		node.setObjectTechname(((IRfcStructure) rfcTable).getString("OBJ_TECHNAME"));
		node.setFolder(((IRfcStructure) rfcTable).getBoolean("ISFOLDER"));
		// Only folders whose object type starts with "AAO" or "AZAP" and whose key is null or
		// empty take ROLE_KEY. Other nodes keep the key exactly as read.
		if (node.getObjectKey() == null || java.lang.String.instancehelper_isEmpty(node.getObjectKey())) {
			if (node.isFolder()) {
				string objectType;
				if ((objectType = node.getObjectType()) != null) {
					if (java.lang.String.instancehelper_startsWith(objectType, "AAO") || java.lang.String.instancehelper_startsWith(objectType, "AZAP")) {
						node.setObjectKey(((IRfcStructure) rfcTable).getString("ROLE_KEY"));
					}
				}
			}
		}
		// Runs after the key fix-up so that a key recovered from ROLE_KEY can become the technical
		// name. Example: a folder with type "AAO1", an empty key, an empty technical name and
		// ROLE_KEY "R1" ends with key "R1" and technical name "R1". If the key is still empty, the
		// node id is used instead.
		bool technameMissing = false;
		if (node.getObjectTechname() == null) {
			technameMissing = true;
		} else {
			if (java.lang.String.instancehelper_equals("", node.getObjectTechname())) {
				technameMissing = true;
			}
		}
		if (technameMissing) {
			if (node.getObjectKey() != null && !java.lang.String.instancehelper_equals("", node.getObjectKey())) {
				node.setObjectTechname(node.getObjectKey());
			}
			else {
				node.setObjectTechname(node.getNodeId());
			}
		}
		// The remaining fields are copied as read, with no defaults applied.
		node.setAttributeKey(((IRfcStructure) rfcTable).getString("ATTRIB_KEY"));
		node.setAttributeText(((IRfcStructure) rfcTable).getString("ATTRIB_TEXT"));
		node.setExpander(((IRfcStructure) rfcTable).getBoolean("EXPANDER"));
		node.setLastChanged(((IRfcStructure) rfcTable).getString("LAST_CHANGED"));
		node.setLastChangedBy(((IRfcStructure) rfcTable).getString("LAST_CHANGED_BY"));
		node.setIconType(((IRfcStructure) rfcTable).getString("ICON_TYPE"));
		return node;
	}
	
	public virtual void setObjectType(
		string objectType) {
		this.objectType = objectType;
	}
	
	public virtual void setSubobjectType(
		string subobjectType) {
		this.subobjectType = subobjectType;
	}
	
	public virtual string getObjectKey() {
		return this.objectKey;
	}
	
	public virtual bool isFolder() {
		return this.folder;
	}
	
	public virtual string getObjectType() {
		return this.objectType;
	}
	
	public virtual string getObjectTechname() {
		return this.objectTechname;
	}
	
	public virtual string getNodeId() {
		return this.nodeId;
	}
	
	public virtual void setAttributeKey(
		string attributeKey) {
		this.attributeKey = attributeKey;
	}
	
	public virtual void setAttributeText(
		string attributeText) {
		this.attributeText = attributeText;
	}
	
	public virtual void setExpander(
		bool expander) {
		this.expander = expander;
	}
	
	public virtual void setLastChanged(
		string lastChanged) {
		this.lastChanged = lastChanged;
	}
	
	public virtual void setLastChangedBy(
		string lastChangedBy) {
		this.lastChangedBy = lastChangedBy;
	}
	
	public virtual void setIconType(
		string iconType) {
		this.iconType = iconType;
	}
	
	public virtual string getParentId() {
		return this.parentId;
	}
	
	public virtual string getObjectText() {
		return this.objectText;
	}
	
	public virtual string getSubobjectType() {
		return this.subobjectType;
	}
	
	public virtual string getIconType() {
		return this.iconType;
	}
	
	public virtual string getAttributeKey() {
		return this.attributeKey;
	}
	
	public virtual string getAttributeText() {
		return this.attributeText;
	}
	
	public virtual bool isExpander() {
		return this.expander;
	}
	
	public virtual string getLastChanged() {
		return this.lastChanged;
	}
	
	public virtual string getLastChangedBy() {
		return this.lastChangedBy;
	}
	
	[LineNumberTable(new byte[] {
		160, 220, 112, 108, 109, 108, 108, 109
	})]
	[NameSig("toString", "()Ljava.lang.String;")]
	public override string ToString() {
		// The builder comes from the factory, and resolveAndRelease yields the final string. The
		// builder is not used after that call.
		BiStringBuilder builder = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(OsMasterNodeStructure).TypeHandle));
		builder.append("Id:       ");
		builder.append(this.nodeId);
		builder.append("\n");
		builder.append("ParentId: ");
		builder.append(this.parentId);
		return builder.resolveAndRelease();
	}
}
}
