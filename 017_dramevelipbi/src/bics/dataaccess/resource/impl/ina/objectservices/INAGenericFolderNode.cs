/*
 * Represents a folder whose children are fetched lazily from the server and cached per leaf type
 * in one map. getProviderChildren checks the map and, on a miss, calls initChildren, which runs a
 * views request scoped to the folder's full name and turns the response into info-provider nodes
 * through the inherited createProviderNodes. Subfolders are not fetched here: they come in only
 * through addSubFolder, into a FOLDER list the constructor seeds, and are part of every child
 * listing.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.util;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.provider;
using dramevel.ip.bi.bics.service.generic;
using dramevel.ip.bi.bics.service.model.impl.request;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.objectservices
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.application.base.IObject"
	})]
	public class INAGenericFolderNode : INANodeBase, IObject
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string name;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string text;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/HashMap<Lcom/sap/ip/bi/bics/objectservices/generic/OsNodeType;Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/objectservices/INANodeBase;>;>;")]
		private HashMap children;

		[LineNumberTable(new byte[]
		{
			13, 102, 134, 159, 1, 98, 115, 114,
			136, 121, 108, 226, 58, 235, 73, 134,
			188
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IOsProviderNode[] getProviderChildren(OsNodeType[] leafTypes)
		{
			ArrayList arrayList = new ArrayList();
			// A null argument means the three HANA view types, with FOLDER added after them by the
			// check at the end.
			if (leafTypes == null)
			{
				leafTypes = new OsNodeType[]
				{
					OsNodeTypeLeaf.HANA_CUBE,
					OsNodeTypeLeaf.HANA_DIMENSION_VIEW,
					OsNodeTypeLeaf.HANA_ATTRIBUTE_VIEW
				};
			}
			int found = 0;
			OsNodeType[] array = leafTypes;
			for (int i = 0; i < array.Length; i++)
			{
				OsNodeType osNodeType = array[i];
				// The FOLDER key is seeded in the constructor, so a miss here only starts a server
				// fetch for a leaf type.
				if (!this.children.containsKey(osNodeType))
				{
					this.initChildren(osNodeType);
				}
				arrayList.addAll((Collection)this.children.get(osNodeType));
				if ((object)osNodeType == OsNodeTypeLeaf.FOLDER)
				{
					found = 1;
				}
			}
			// Subfolders are always returned. If FOLDER was not requested they go last, so
			// [HANA_CUBE] yields the cube nodes followed by the subfolders; if it was requested
			// they appear at its position.
			if (found == 0)
			{
				arrayList.addAll((Collection)this.children.get(OsNodeTypeLeaf.FOLDER));
			}
			return (IOsProviderNode[])arrayList.toArray(new IOsProviderNode[arrayList.size()]);
		}

		[LineNumberTable(new byte[]
		{
			41, 114, 127, 5, 103, 111, 121, 57,
			168
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void initChildren(OsNodeType leafType)
		{
			// The empty list is stored before the request, so this type counts as loaded even if
			// the request brings nothing back.
			this.children.put(leafType, new ModifiableList());
			ObjectServiceRequest.cvp();
			ObjectServiceRequest objectServiceRequest = new ObjectServiceRequest(this.httpConnection, this.application, ObjectServiceRequest.SEARCH_MODE.VIEWS, null, leafType, this.name);
			IJsonObject responseJson = objectServiceRequest.getResponseJson();
			// Passing the folder name as the package makes createProviderNodes use it for every
			// node instead of reading a package column from the response.
			List list = this.createProviderNodes(responseJson, this.name, leafType);
			global::java.util.Iterator iterator = list.iterator();
			while (iterator.hasNext())
			{
				INAInfoProviderNode providerNode = (INAInfoProviderNode)iterator.next();
				((IModifiableList)this.children.get(leafType)).add(providerNode);
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 185, 111, 103, 104, 107, 118
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public INAGenericFolderNode(IHttpConnection httpConnection, IApplicationBase application, string fullName, string text) : base(httpConnection, application, OsNodeTypeLeaf.FOLDER)
		{
			this.name = fullName;
			this.text = text;
			this.children = new HashMap();
			// Seeding the FOLDER list keeps addSubFolder and the final lookup in
			// getProviderChildren from finding a missing entry.
			this.children.put(OsNodeTypeLeaf.FOLDER, new ModifiableList());
		}

		public virtual bool hasAlternativeName()
		{
			return false;
		}

		[LineNumberTable(57)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IOsProviderNode[] getProviderChildren(OsNodeType[] leafTypes, OsMasterDisplayMode displayMode)
		{
			// The display mode is ignored, so the result is the same as from the one-argument
			// overload.
			return this.getProviderChildren(leafTypes);
		}

		public override string getText()
		{
			return this.text;
		}

		[LineNumberTable(new byte[]
		{
			60, 102, 188
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addSubFolder(INANodeBase node)
		{
			// Null nodes are dropped. There is no duplicate check, so a node added twice is listed
			// twice.
			if (node != null)
			{
				((IModifiableList)this.children.get(OsNodeTypeLeaf.FOLDER)).add(node);
			}
		}

		public override bool isFolder()
		{
			return true;
		}

		public override string getName()
		{
			return this.name;
		}
	}
}
