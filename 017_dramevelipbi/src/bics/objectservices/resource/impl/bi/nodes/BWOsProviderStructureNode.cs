/*
 * Wraps a single IOsMasterNodeStructure that the parent node supplies through setMasterStructure
 * after construction. Almost every getter reads straight from that structure, so it must be set
 * before they are called. Because it is a sub-level node, its node id doubles as the
 * object-services id under which its own children are looked up. Node and icon types are resolved
 * through NodeTypeMapper, and a folder with an empty subobject type is mapped through the folder
 * key.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc;
using java.lang;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes
{
	/// <summary>
	/// Object Service passive implementation for all BW structure contents (all except
	/// the root item).
	/// <seealso cref="IOsProviderNode">
	/// </seealso>
	/// </summary>
	public class BWOsProviderStructureNode : BWOsProviderSubLevel
	{
        #region Constructors and Destructors
	
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BWOsProviderStructureNode(IApplicationBase application, IRfcProxy rfcProxy)
            : base(application, rfcProxy)
        {
        }

        #endregion
	
		
		#region Getter /Setter
		public virtual void setMasterStructure(IOsMasterNodeStructure structure)
		{
			this.structure = structure;
		}

		public virtual void setHierarchyType(OsNodeType hierarchyType)
		{
			this.hierarchyType = hierarchyType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override OsNodeType getType()
		{
			// If the subobject type is "X", the mapper resolves "X"; if it is empty and the
			// structure is a folder, the folder key is used; otherwise, or when it is null, the
			// result is null.
			OsNodeType nodeType = null;
			var subobjectType = structure.getSubobjectType();
			if (subobjectType != null)
			{
				if (String.instancehelper_length(subobjectType) != 0)
				{
					nodeType = NodeTypeMapper.getNodeType(subobjectType);
				}
				else if (structure.isFolder())
				{
					nodeType = NodeTypeMapper.getNodeType(MASTERTYPE_FOLDER);
				}
			}
			return nodeType;
		}

		public override OsNodeType getHierarchyType()
		{
			return hierarchyType;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override OsNodeType getIconType()
		{
			OsNodeType nodeType = null;
			var iconType = structure.getIconType();

			// if iconType is null, get the icon which belongs to structure's node OsNodeType assuming that there
			// is no nodetype to nodeicontype mapping
			if (iconType == null || String.instancehelper_equals("", iconType))
			{
				return getType();
			}

			if (String.instancehelper_length(iconType) != 0)
			{
				nodeType = NodeTypeMapper.getNodeType(iconType);
			}
			else if (structure.isFolder())
			{
				nodeType = NodeTypeMapper.getNodeType(MASTERTYPE_FOLDER);
			}
			return nodeType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isFolder()
		{
			if (structure.isFolder())
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getText()
		{
			return structure.getObjectText();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getId()
		{
			return structure.getNodeId();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getName()
		{
			return structure.getObjectKey();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string getBWObjectKey()
		{
			// The object key serves as both the name and the BW key that the parent class uses
			// when fetching properties.
			return structure.getObjectKey();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getTechnicalName()
		{
			return structure.getObjectTechname();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getDefaultAttributeTechnicalName()
		{
			return structure.getAttributeKey();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getDefaultAttributeText()
		{
			return structure.getAttributeText();
		}
		#endregion
		private OsNodeType hierarchyType;
		private IOsMasterNodeStructure structure;
		/// <summary>
		/// Folder key passed to NodeTypeMapper when a folder has no subobject type.
		/// </summary>
		private const string MASTERTYPE_FOLDER = "FO";

		/// <summary>
		/// This is only consulted when isBWObjectServicesRootNode is true, which never happens for
		/// sub-level nodes.
		/// </summary>
		protected internal override bool hasRootNodeWithInitialCall()
		{
			return false;
		}
	}
}
