/*
 * Builds a blended "Measures" structure by gathering members from source structures. Each member
 * can then be found under its plain name and under a dotted path of query-view qualified names.
 * The member cache and the members list are kept side by side; addMembers, addMemberToCache and
 * removeMemberFromCache each update both.
 */
using IKVM.Attributes;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.util.builder.bi;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending
{
	public class INAQvBlendedStructure : INAQvStructure
	{
		// Runs the static initializer of this class.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void fbn()
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			162,
			105,
			107,
			107,
			107,
			107,
			107
		})]
		internal INAQvBlendedStructure(INAQueryView queryView) : base(queryView)
		{
			// Every instance starts with an empty member list and the fixed Measures names and
			// attributes, whatever the query view is.
			this.members = new ArrayList();
			base.text = "Measures";
			this.inaName = "CustomDimension1";
			this.keyAttribute = "[Measures].[Measures]";
			this.textAttribute = "[Measures].[Description]";
		}

		[LineNumberTable(new byte[]
		{
			159,
			171,
			125,
			103,
			103,
			115,
			112,
			110,
			108,
			101,
			108,
			109,
			231,
			61,
			239,
			69,
			104,
			111,
			237,
			50,
			235,
			80
		})]
		internal virtual void addMembers(INAQvStructure source)
		{
			// Each source member is switched to qualified naming and registered back in the source
			// cache. It is then cached here under getName() and under a path built by walking
			// blending sources. Example: member M from view B, whose blending source A has this
			// structure's view as its source, gives "B.M" then "A.B.M", and the walk stops at this
			// view.
			Iterator iterator = source.getMembers().iterator();
			while (iterator.hasNext())
			{
				INAQvStructureMember inaqvstructureMember = (INAQvStructureMember)iterator.next();
				inaqvstructureMember.setUseQualifiedName(true);
				source.addMemberToCache(inaqvstructureMember);
				this.getMemberCache().put(inaqvstructureMember.getName(), inaqvstructureMember);
				BiStringBuilder biStringBuilder = BiStringBuilderFactory.getNextAvailable(ClassLiteral<INAQvBlendedStructure>.Value);
				biStringBuilder.append(inaqvstructureMember.getName(false));
				INAQueryView inaqueryView = ((INAQvAbstractCharacteristic)inaqvstructureMember.getInfoObject()).getQueryView();
				// Views are compared by reference, and the walk stops at a null source or at this
				// structure's own query view. The prefixes are therefore the views between the
				// member's view and this one.
				while (inaqueryView != null && !(inaqueryView == ((INAQvAbstractCharacteristic)this).getQueryView()))
				{
					biStringBuilder.insert(0, ".");
					biStringBuilder.insert(0, inaqueryView.getQualifiedName());
					inaqueryView = inaqueryView.getBlendingSource();
				}
				string name = biStringBuilder.resolveAndRelease();
				// put overwrites an earlier member cached under the same path.
				this.getMemberCache().put(name, inaqvstructureMember);
				this.members.add(inaqvstructureMember);
			}
		}

		[LineNumberTable(new byte[]
		{
			159,
			191,
			103,
			104,
			113,
			142,
			113,
			141
		})]
		public override void addMemberToCache(IProviderInfoObjectMember member)
		{
			// The cache is keyed by the qualified name, and an existing entry is kept, so the
			// first member under a name wins. The list gains a member only if it is not already
			// there.
			INAQvStructureMember inaqvstructureMember = (INAQvStructureMember)member;
			string name = inaqvstructureMember.getName(true);
			if (!this.getMemberCache().containsKey(name))
			{
				this.getMemberCache().put(name, inaqvstructureMember);
			}
			if (!this.members.contains(inaqvstructureMember))
			{
				this.members.add(inaqvstructureMember);
			}
		}

		[LineNumberTable(new byte[]
		{
			11,
			103,
			127,
			4,
			146,
			113,
			141
		})]
		protected internal override void removeMemberFromCache(IProviderInfoObjectMember member)
		{
			INAQvStructureMember inaqvstructureMember = (INAQvStructureMember)member;
			if (inaqvstructureMember.getName(true) != null && this.getMemberCache().containsKey(inaqvstructureMember.getName(true)))
			{
				this.getMemberCache().remove(inaqvstructureMember.getName());
			}
			if (this.members.contains(member))
			{
				this.members.remove(inaqvstructureMember);
			}
		}

		public override bool isBlended()
		{
			return true;
		}

		[LineNumberTable(77)]
		public override string getSourceName(IProviderQvBlendingSource source)
		{
			// The source argument is not used, so every blending source gets this structure's own
			// name.
			return base.getName();
		}
	}
}
