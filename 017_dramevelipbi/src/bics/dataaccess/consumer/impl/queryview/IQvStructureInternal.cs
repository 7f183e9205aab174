/*
 * Internal contract for structures that also extends the internal characteristic contract, so a
 * structure can be handled as an internal characteristic. It adds member lookup keyed by string,
 * an internal member id bound and a link to the provider structure.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	using IKVM.Attributes;
	using IProviderQvStructure = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructure;
	using IQvStructure = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure;
	using IQvStructureMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using IStructureBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IStructureBase;

	///
	/// <summary>
	/// @exclude
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal", "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IStructureBase" })]
	public interface IQvStructureInternal : IQvStructure, IObjectProviderAccess, IQvCharacteristicInternal, IStructureBase
	{

		// Overloads the inherited getMember that takes a provider info object member; this
		// overload is keyed by a string and returns a structure member.
		IQvStructureMember getMember(string s);

		// The same lookup with an extra Presentation argument.
		IQvStructureMember getMember(string s, Presentation p);

		/// <returns> max internal member id </returns>
		int getMaxInternalMemberId();

		/// <summary>
		/// Provides consumer provider link (factory on provider structure) </summary>
		/// <returns> provider structure </returns>
		IProviderQvStructure getProviderStructure();
	}

}
