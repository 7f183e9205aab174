/*
 * Carries the parameters for altering a node reference in object services. They are kept as plain
 * fields with getter and setter pairs for object type, action, view, role key, object key,
 * technical name, text, URL and two flags. Nothing is validated or derived: each getter returns
 * what its setter last stored, which is null for references and false for flags until set.
 */
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc.IOsMasterAlterNodeRefParams"})]
	public class OsMasterAlterNodeRefParams : global::java.lang.Object, global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc.IOsMasterAlterNodeRefParams
	{
		// Null until setObjType is called.
		private global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType objType;
		private string action;
		private string objView;
		// Backing value for isFolder; false until setIsFolder(true).
		private bool _isFolder;
		private string roleKey;
		private string objKey;
		private string objTechname;
		private string objText;
		private string objUrl;
		// Backing value for withAllRefs; false until setWithAllRefs(true).
		private bool _withAllRefs;
		// Leaves every field at its default, so callers set what they need through the setters.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable((ushort) 15)]
		public OsMasterAlterNodeRefParams()
		{
		}
		public virtual void  setObjType(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType objType)
		{
			this.objType = objType;
		}
		public virtual global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType getObjType()
		{
			return objType;
		}
		public virtual void  setAction(string action)
		{
			this.action = action;
		}
		public virtual string getAction()
		{
			return action;
		}
		public virtual void  setObjView(string objView)
		{
			this.objView = objView;
		}
		public virtual string getObjView()
		{
			return objView;
		}
		// Stores the flag as given; isFolder reads it back.
		public virtual void  setIsFolder(bool isFolder)
		{
			int _isFolder = (isFolder) ? 1 : 0;
			this._isFolder = _isFolder != 0;
		}
		public virtual bool isFolder()
		{
			return _isFolder;
		}
		public virtual void  setRoleKey(string roleKey)
		{
			this.roleKey = roleKey;
		}
		public virtual string getRoleKey()
		{
			return roleKey;
		}
		public virtual void  setObjKey(string objKey)
		{
			this.objKey = objKey;
		}
		public virtual string getObjKey()
		{
			return objKey;
		}
		public virtual void  setObjTechname(string objTechname)
		{
			this.objTechname = objTechname;
		}
		public virtual string getObjTechname()
		{
			return objTechname;
		}
		public virtual void  setObjText(string objText)
		{
			this.objText = objText;
		}
		public virtual string getObjText()
		{
			return objText;
		}
		public virtual void  setObjUrl(string objUrl)
		{
			this.objUrl = objUrl;
		}
		public virtual string getObjUrl()
		{
			return objUrl;
		}
		// Stores the flag as given; withAllRefs reads it back.
		public virtual void  setWithAllRefs(bool withAllRefs)
		{
			int _withAllRefs = (withAllRefs) ? 1 : 0;
			this._withAllRefs = _withAllRefs != 0;
		}
		public virtual bool withAllRefs()
		{
			return _withAllRefs;
		}
	}
}
