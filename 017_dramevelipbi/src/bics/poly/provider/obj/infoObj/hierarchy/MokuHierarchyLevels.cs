/*
 * A level-based hierarchy over a dimension, where all level and node type queries go to one level
 * manager chosen at construction. That manager is lazy when the query view's static capabilities
 * allow lazy level retrieval and no levels were passed in. Otherwise it is eager and built from
 * the given level list. The hierarchy always reports itself as neither parent-child nor modelled.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.poly.provider.qv;
using dramevel.ip.bi.bics.poly.provider.type;
using java.util;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	public class MokuHierarchyLevels : AbstractMokuHierarchyForDimension
	{
		
		[LineNumberTable(new byte[] { 159, 158, 113, 124, 114, 101, 142 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;Ljava/lang/String;Ljava/lang/String;ILjava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/MokuLevelCandidate;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/presentation/IMokuPresentation;>;Lcom/sap/ip/bi/bics/poly/provider/type/MokuPresentationType;)V")]
		public MokuHierarchyLevels(IMokuQueryView qv, string id, string text, int initialDrillLevel, List hierarchyLevels, List presentations, MokuPresentationType defaultTextPresentationType)
			: base(qv, id, text, initialDrillLevel, presentations, defaultTextPresentationType)
		{
			// Both conditions are needed: if levels are given, or lazy retrieval is not supported,
			// the eager manager is used, even with an empty list.
			if (qv.getStaticCapabilities().supportsLazyLevelRetrieval() && hierarchyLevels.isEmpty())
			{
				// The lazy manager needs the concrete MokuQueryView, so any other IMokuQueryView
				// fails this cast at construction.
				this.levelManager = new LazyMokuLevelsManager((MokuQueryView)qv, this);
			}
			else
			{
				this.levelManager = new MokuLevelManager(hierarchyLevels, this);
			}

		}
		
		[LineNumberTable(26)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/MokuLevelNodeType;>;")]
		public override List getLevels()
		{
			return this.levelManager.getLevels();
		}
		
		[LineNumberTable(new byte[] { 159, 173, 127, 3, 113, 2, 232, 69 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IProviderNodeType getNodeType(string name)
		{
			// The search is linear over the manager's node types, which a lazy manager may have to
			// fetch first.
			Iterator iterator = this.levelManager.getNodeTypes().iterator();
			while (iterator.hasNext())
			{
				IMokuNodeType mokuNodeType = (IMokuNodeType)iterator.next();
				// Ids are compared by exact string equality, so matching is case-sensitive and the
				// first match wins.
				if (java.lang.String.instancehelper_equals(mokuNodeType.getId(), name))
				{
					return mokuNodeType;
				}
			}
			// A null return means no node type has that id, and callers must handle it.
			return null;
		}
		
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/hierarchy/IProviderNodeType;>;")]
		[LineNumberTable(41)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override List getNodeTypes()
		{
			return this.levelManager.getNodeTypes();
		}
		
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/MokuLevelNodeType;>;")]
		[LineNumberTable(46)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override List getMokuLevels()
		{
			// Gives the same list as getLevels, both taken from the level manager.
			return this.levelManager.getLevels();
		}
		
		public override bool isParentChild()
		{
			return false;
		}
		
		public override bool isModelled()
		{
			return false;
		}
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IMokuLevelManager levelManager;
	}
}
