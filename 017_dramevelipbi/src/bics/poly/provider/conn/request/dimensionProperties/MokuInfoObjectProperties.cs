/*
 * Wraps the list of presentations requested for one attribute, and two instances compare equal
 * when their lists are equal. newInstanceMap builds one instance per attribute in a HashMap keyed
 * by the attribute. The isMember flag chooses whether the member-access or the result-set
 * presentations are used. The constructor copies the list it is given, so later changes to the
 * caller's list do not reach the instance.
 */
namespace dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties{
using System;
using System.Security;
using System.Security.Permissions;
using IKVM.Attributes;
using IKVM.Runtime;
using dramevel.ip.bi.bics.poly.api.request.@base;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute;
using java.util;

[Implements(new string[] {
    "dramevel.ip.bi.bics.poly.api.request.base.IPolyInfoObjectProperties"
})]
public class MokuInfoObjectProperties : global::java.lang.Object, IPolyInfoObjectProperties {
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	[Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;")]
	private List presentations;

	[LineNumberTable(36)]
	private static IPolyInfoObjectProperties newInstanceForMember(
		IMokuAttribute attribute) {
		return new MokuInfoObjectProperties(attribute.getMokuPresentationsForRequest(attribute.getMemberAccessPresentations()));
	}

	[LineNumberTable(32)]
	private static IPolyInfoObjectProperties newInstanceForRs(
		IMokuAttribute attribute) {
		return new MokuInfoObjectProperties(attribute.getMokuPresentationsForRequest(attribute.getResultSetPresentations()));
	}

	[LineNumberTable(new byte[] {
		159, 181, 104, 108
	})]
	[Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;)V")]
	public MokuInfoObjectProperties(
		List presentations) {
		// Copies the list into a new ArrayList, so the instance owns its own list.
		this.presentations = new ArrayList((Collection) presentations);
	}

	[LineNumberTable(new byte[] {
		159, 138, 131, 102, 152, 102, 104, 101, 136, 234, 
		57, 232, 73
	})]
	[Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/IMokuAttribute;>;Z)Ljava/util/Map<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyInfoObjectProperties;>;")]
	public static Map newInstanceMap(
		List attributes,
		bool isMember) {
		Map map = new HashMap();
		Iterator iterator = attributes.iterator();
		while (iterator.hasNext()) {
			IMokuAttribute attribute = (IMokuAttribute) iterator.next();
			IPolyInfoObjectProperties properties;
			if (isMember) {
				properties = newInstanceForMember(attribute);
			}
			else {
				properties = newInstanceForRs(attribute);
			}
			// If the same attribute appears twice, the later entry replaces the earlier one under
			// HashMap's key equality.
			map.put(attribute, properties);
		}
		return map;
	}
	
	[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;")]
	public virtual List getPresentations() {
		return this.presentations;
	}
	
	[LineNumberTable(new byte[] {
		1, 98, 127, 3
	})]
	public override int hashCode() {
		int result = 1;
		// Uses the usual 31-multiplier pattern over the single field, which keeps the hash tied to
		// the same list that equals compares.
		result = 31 * result + ((this.presentations != null) ? this.presentations.GetHashCode() : 0);
		return result;
	}
	
	[LineNumberTable(new byte[] {
		8, 103, 130, 102, 130, 107, 130, 103, 107, 107, 
		130, 118, 130
	})]
	public override bool equals(
		object obj) {
		if ((object) this == obj) {
			return true;
		}
		if (obj == null) {
			return false;
		}
		// This is a type test, so subclasses of this class can also compare equal.
		if (!(obj is MokuInfoObjectProperties)) {
			return false;
		}
		MokuInfoObjectProperties other = (MokuInfoObjectProperties) obj;
		if (this.presentations == null) {
			if (other.presentations != null) {
				return false;
			}
		}
		else if (!this.presentations.Equals(other.presentations)) {
			return false;
		}
		return true;
	}
}
}
