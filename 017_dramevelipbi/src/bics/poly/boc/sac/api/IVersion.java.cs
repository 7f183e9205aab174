/*
 * A read-only view of a version: id, owner, description, source version id, a SacCategory, a Set
 * of capabilities, and flags for public, public-edit and shared state.
 */
namespace dramevel.ip.bi.bics.poly.boc.sac.api
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	public interface IVersion
	{
		string getId();

		 bool isPublic();

		 bool isInPublicEditMode();

		 bool isShared();

		string getOwner();

		dramevel.ip.bi.bics.poly.boc.sac.api.SacCategory getCategory();

		string getDescription();

		string getSourceVersionId();

		[Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/boc/sac/api/VersionCapabilities;>;")]
		java.util.Set getCapabilities();
	}

}
