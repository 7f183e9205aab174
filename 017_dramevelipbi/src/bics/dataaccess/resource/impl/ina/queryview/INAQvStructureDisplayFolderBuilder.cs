/*
 * Builds a display-folder tree for structure members from each member's folder string. The string
 * is split on ";" into separate paths and each path on a single backslash into folder names. Each
 * name is resolved against the existing tree, reusing a directory node of the same name or
 * appending a new one, and a member leaf is appended at the end of each path. A member listed
 * under several paths therefore appears once per path. The root list keeps growing across calls
 * and is handed out as the live list.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
	public class INAQvStructureDisplayFolderBuilder : global::java.lang.Object
	{
		/// <summary>
		/// Shared by every call to addDisplayFolderObjectsForMember and never cleared, so the tree
		/// collects all members added so far.
		/// </summary>
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderDisplayFolderObject<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvStructureMember;>;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::java.util.List rootDfs;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			156,
			104,
			107
		})]
		public INAQvStructureDisplayFolderBuilder()
		{
			this.rootDfs = new global::java.util.ArrayList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			161,
			118,
			127,
			3,
			129,
			120,
			113,
			15,
			200
		})]
		public virtual void addDisplayFolderObjectsForMember(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember member)
		{
			// Java's split keeps at least one element, so an empty folder string yields a single
			// empty entry rather than an empty list.
			global::java.util.List dfs = global::java.util.Arrays.asList(global::java.lang.String.instancehelper_split(member.getDisplayFolder(), ";"));
			// A member without a display folder is added nowhere, not even at the root.
			if (dfs.size() == 1 && global::java.lang.String.instancehelper_isEmpty((string)dfs.get(0)))
			{
				return;
			}
			global::java.util.Iterator it = dfs.iterator();
			while (it.hasNext())
			{
				string dfString = (string)it.next();
				// The regex matches one backslash, so a path "A\B" becomes ["A", "B"].
				global::java.util.List lineage = global::java.util.Arrays.asList(global::java.lang.String.instancehelper_split(dfString, "\\\\"));
				this.build(this.rootDfs, null, lineage, member);
			}
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderDisplayFolderObject<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvStructureMember;>;>;")]
		public virtual global::java.util.List getRootDisplayFolders()
		{
			return this.rootDfs;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			176,
			107,
			118,
			129,
			109,
			120,
			124,
			124,
			227,
			61,
			232,
			70,
			111,
			104,
			124
		})]
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderDisplayFolderObject<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvStructureMember;>;>;Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderDisplayFolderObject<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvStructureMember;>;Ljava/util/List<Ljava/lang/String;>;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvStructureMember;)V")]
		private void build(global::java.util.List parentDfs, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderDisplayFolderObject parentDf, global::java.util.List dfNamePath, global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember member)
		{
			// Recursively walks dfNamePath one name per level, with parentDf null at the root.
			// Once the path is used up, the member leaf is attached under the last directory
			// reached.
			if (dfNamePath.isEmpty())
			{
				parentDfs.add(INAQvDisplayFolderObject.newMemberInstance(member, parentDf, member.getSessionAnchor()));
			}
			else
			{
				string subDfName = (string)dfNamePath.get(0);
				global::java.util.Iterator it = parentDfs.iterator();
				while (it.hasNext())
				{
					global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderDisplayFolderObject df = (global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderDisplayFolderObject)it.next();
					// Only directory nodes match by name, so a member leaf with the same name is
					// never reused as a folder. For example, after "A\B" a later "A\C" goes into
					// the existing A.
					if (df.isNode() && global::java.lang.String.instancehelper_equals(df.getName(), subDfName))
					{
						// Stops at the first matching directory, so duplicate names at one level
						// are never both searched.
						this.build(df.getChildren(), df, dfNamePath.subList(1, dfNamePath.size()), member);
						return;
					}
				}
				// No directory of that name exists at this level, so a new one is appended in
				// insertion order and the rest of the path is built under it.
				global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderDisplayFolderObject df2 = INAQvDisplayFolderObject.newDirectoryInstance(subDfName, parentDf, member.getSessionAnchor());
				parentDfs.add(df2);
				this.build(df2.getChildren(), df2, dfNamePath.subList(1, dfNamePath.size()), member);
			}
		}
	}
}
