/*
 * Joins member, result set and provider member interfaces into one contract for special members,
 * and defines the marker strings for empty and null names and argument values.
 */
using java;
using IMokuMember = dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.value.special
{

	using IProviderQvCharacteristicMemberBase = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase;
	using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;
	using IProviderInfoObjectMemberBase = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase;
	using IProviderMemberKeyTypeSupport = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport;
	using IProviderPresentationMemberSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport;
	using IPolyMember = dramevel.ip.bi.bics.poly.api.query.member.IPolyMember;
	using IObject = dramevel.ip.bi.@base.application.@base.IObject;

	/// <summary>
	/// Subcomponent: POLY
	/// </summary>
	public interface IMokuMemberSpecial : IMokuMember, IMokuMemberRs, IProviderQvCharacteristicMemberBase, IProviderInfoObjectMember, IProviderMemberKeyTypeSupport, IProviderPresentationMemberSupport
	{

		/// <summary>
		/// A real null reference, kept separate from EMPTY_ARGUMENT_VALUE.
		/// </summary>
		static readonly string NULL_ARGUMENT_VALUE = null;
		/// <summary>
		/// One number sign marks an empty name and two mark a null name.
		/// </summary>
		public const string EMPTY_NAME = "#";
		public const string NULL_NAME = "##";
		/// <summary>
		/// The escaped forms put a backslash in front; it is doubled only because of C# string
		/// literal syntax, so EMPTY_NAME_ESCAPED is two characters long.
		/// </summary>
		public const string EMPTY_NAME_ESCAPED = "\\#";
		public const string NULL_NAME_ESCAPED = "\\##";
		public const string EMPTY_ARGUMENT_VALUE = "";
		public const string TEXT = "";

	}
}
