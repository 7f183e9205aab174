/*
 * Describes one level of a hierarchy: a number, a text, a visibility flag with a setter, its
 * IHierarchy, and a read-only list of ICharacteristicMember nodes. It implements Comparable typed
 * on ILevel, so levels can be compared with and sorted against each other.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy
{
	[ImplementsAttribute(new string[] {
		"java.lang.Comparable"})]
	[SignatureAttribute("Ljava/lang/Object;Ljava/lang/Comparable<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/hierarchy/ILevel;>;")]
	public interface ILevel : global::java.lang.Comparable
	{
		bool isVisible();

		int getLevelNumber();

		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy getHierarchy();

		void setVisible(bool b);

		[SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristicMember;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getNodes();

		string getLevelText();
	}
}
