/*
 * Exposes the structure members of a QvBlendingSource as a list that cannot be edited through this
 * accessor, and reports that the structure contains key figures. The accessor holds only a
 * reference to its source, so each getMembers call asks the source again instead of returning a
 * list captured at construction.
 */
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.blending
{
    [EnclosingMethod("dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.blending.QvBlendingSource", "getStructure", "(I)Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMemberAccessor;")]
    [Implements(new[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMemberAccessor"})]
    [Modifiers(Modifiers.Super)]
    [SourceFile("QvBlendingSource.java")]
    internal sealed class QvBlendingStructureAccessor : java.lang.Object, IQvStructureMemberAccessor, IStructureWithKeyFigureCheck {

		[LineNumberTable(109)]
		internal QvBlendingStructureAccessor(QvBlendingSource source) : base() {
			this.source = source;
		}

		[LineNumberTable(112)]
		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMemb" +
            "er;>;")]
		public java.util.List getMembers() {
			return this.source.getStructureMembers().unmodifiableList();
		}

		// Returns true for every source, without inspecting its members.
		public bool containsKeyfigures() {
			return true;
		}

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal QvBlendingSource source;
    }
}
