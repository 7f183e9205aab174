/*
 * Contract for one characteristic as seen by a member selector. It holds the member cache, the
 * component list and the ranges that make up the selection, the display modes for members, keys
 * and texts, search settings and the fetch limit. Through its base interface it also covers
 * ancestor path lists and ancestor check-state updates. Change events let views react to changes
 * in display and selection settings.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.commands;


namespace dramevel.ip.bi.pioneer.core.selector
{
	public interface ICrSelectorCharacteristic : ICrSelectorAncestorPathNodes
	{
		/// <summary>
		/// Cache of selector members keyed by their backend member, so each backend member maps to
		/// at most one selector member.
		/// </summary>
		Dictionary<ICharacteristicMember, ICrSelectorMember> Members { get; }

		CrSearchArguments SearchArguments { get; set; }

		bool SkipBuildNodes { get; set; }

		ISelection SpaceRestriction { get; set; }

		CrSelectorSorting Sorting { get; }

		/// <summary>
		/// These events use a plain EventHandler, so subscribers get no old or new value and must
		/// read the property again.
		/// </summary>
		event EventHandler AttributeVisibleChanged;

		event EventHandler NameCaptionDisplayModeChanged;

		event EventHandler ExplicitSelectionChanged;

		event EventHandler MemberDisplayModeChanged;

		event EventHandler HierarchyLevelChanged;

		event EventHandler EmptySelectionChanged;

		void CheckAndConvertRanges();

		void ConvertComponentsToRanges();

		/// <summary>
		/// Unlike ConvertComponentsToRanges, the mass-data variant takes its component list as an
		/// argument.
		/// </summary>
		void ConvertComponentsToRangesForMassDataSelector(IComponentList iComponentList);

		bool DoesAddedRangesDictionaryContains(CrSelectorRange iRange);

		/// <summary>
		/// Write-only, so callers can set the select-all node state but cannot read it back through
		/// this contract.
		/// </summary>
		CrSelectorCheckState SelectAllNodeState { set; }

		/// <summary>
		/// ExceedsFetchMemberLimit can only be read and IgnoreFetchMemberLimit can only be set; the
		/// limit value itself is FetchMemberLimit.
		/// </summary>
		bool ExceedsFetchMemberLimit { get; }

		bool IgnoreFetchMemberLimit { set; }

		bool UserDeselectedAll { get; set; }

		bool SingleValueSelection { get; set; }

		bool SupportsNodeSelection { get; set; }

		ICrCharacteristic Characteristic { get; }

		IComponentList ComponentList { get; }

		void InitSorting();

		void SelectAllMembers();

		void DeselectAllMembers();

		CrSelectorMemberDisplayMode MemberDisplayMode { get; set; }

		CrSelectorSelectionDisplayMode SelectionDisplayMode { get; set; }

		CrSelectorTextKeyDisplayMode TextKeyDisplayMode { get; set; }

		CrSelectorHierarchyLevel HierarchyLevel { get; set; }

		string getAlternativeName();

		string getName();

		string getText();

		bool hasAlternativeName();

		string GetDisplayText(CrSelectorTextKeyDisplayMode iTextKeyDispalyMode);

		/// <summary>
		/// Define if the different text presentations are only set on the leaves of the hierarchy or 
		/// if at least one node besides the root node (aka all nodes of the first level below the root node has text information)
		/// </summary>
		/// <param name="validateInactiveHierarchy">Report the result based on the hierarchy no matter if the hierarchy view is active or not</param>
		/// <returns>True if at least one node besides the root node has text information</returns>
		bool HasTextPresentationInTheNodes(bool validateInactiveHierarchy = false);

		string GetDisplayText();

		IList<CrSelectorAttribute> GetAttributes(bool iSorted);

		void UpdateMemberAccessAttributes();

		bool IsHierarchyAssigned();

		bool IsHierarchicalViewActive();

		/// <summary>
		/// Members can be looked up by key, by key within a node type name, or by date.
		/// </summary>
		ICrSelectorMember GetMember(string iKey);

		ICrSelectorMember GetMember(string iNodeTypeName, string iKey);

		ICrSelectorMember GetMember(DateTime iDate);
		
		List<ICrSelectorMember> GetMemberList();

		List<ICrSelectorMember> GetMemberList(CrSelectorMemberDisplayMode iMemberDislayMode);

		List<ICrSelectorMember> GetMemberList(CrSelectorMemberDisplayMode iMemberDislayMode, CrSelectorHierarchyLevel iLevel);

		/// <summary>
		/// This get and set pair exchanges the whole member cache as one CrSelectorCachedMembers
		/// object.
		/// </summary>
		CrSelectorCachedMembers GetCachedMembers();

		void SetCachedMembers(CrSelectorCachedMembers iSelectorCachedMembers);

		IInfoObjectMemberAccessor GetMemberAccessor();

		/// <summary>
		/// SearchSupported has one form for a single attribute and presentation and another that
		/// takes full search arguments.
		/// </summary>
		bool SearchSupported(IInfoObjectMemberAccessor iMemberAccessor, IAttribute iAttribute, Presentation iSearchPresentation);
		
		bool SearchSupported(IInfoObjectMemberAccessor iMemberAccessor, CrSearchArguments iSearchArguments);

		/// <summary>
		/// iUseFetchMemberLimit defaults to false, so a plain search call does not ask for the
		/// limit.
		/// </summary>
		List<ICrSelectorMember> GetMemberList(CrSearchArguments iSearchArgs, bool iUseFetchMemberLimit = false);

		bool HasRanges { get; }

		void ClearSelection();

		/// <summary>
		/// EmptySelection and ExplicitSelection each have a matching change event declared above.
		/// </summary>
		bool EmptySelection { get; set; }

		bool ExplicitSelection { get; set; }

		bool PropagateSelectionInHierarchies { get; set; }

		void UpdateComponentList();

		/// <summary>
		/// Check, Uncheck and IsChecked have the same shape as the lower-case methods of
		/// ICrSelectionMapper, and the characteristic holds two such mappers, one including and one
		/// excluding.
		/// </summary>
		void Uncheck(ICrSelectorMember iMember);

		void Check(ICrSelectorMember iMember);

		bool IsChecked(ICrSelectorMember iMember);

		bool ComponentListEmpty { get; }

		bool BasedOnIncluding { get; set; }

		ICrSelectionMapper SelectionMapperIncluding { get; set; }

		ICrSelectionMapper SelectionMapperExcluding { get; set; }

		List<CrSelectorRange> GetRangeList();

		/// <summary>
		/// AddRange and RemoveRange return a bool result; RemoveAllRanges takes
		/// iForAllDisplayModes, which defaults to false.
		/// </summary>
		bool AddRange(CrSelectorRange iRange);

		bool RemoveRange(CrSelectorRange range);

		void RemoveAllRanges(bool iForAllDisplayModes = false);

		bool ShowParentInfo { get; set; }

		int FetchMemberLimit { get; set; }

		/// <summary>
		/// Resets the limit without taking a value from the caller.
		/// </summary>
		void ResetFetchMemberLimit();

		/// <summary>
		/// The answer is written into the ref result, so the caller's existing value can be kept or
		/// replaced.
		/// </summary>
		void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult);

		void Delete();
		
		string Name { get; }

		string Caption { get; }
		
		CrSelectorMemberDisplayMode MemberDisplayModeBeforeSearch { get; }
		
		List<CrSelectorSearchTerm> SearchTerms { get; }
		
		CoPropertyString Key { get; }

		string DialogTitle { get; }

		void CopyResultSetPresentations();

		void LoadCompleteHierarchy();

		void ClearMembersCache();

		bool UseMemberAccessPresentations { get; set; }

		bool IsMemberAccessSupported { get; }

		bool ExtendedModeUsed { get; }

		/// <summary>
		/// ExtendedMode and ExtendedModeUsed form a pair of a mode value and a flag.
		/// </summary>
		CrSelectorTextKeyDisplayMode ExtendedMode { get; }

		bool UseOnlySearchResultsForSelection { get; set; }

		/// <summary>
		/// iForceConvertToRanges defaults to false.
		/// </summary>
		void AddComponentListEntries(IComponentList iComponentList, bool iForceConvertToRanges = false);

		string GetText(IInfoObjectMember iBicsMember);

		string GetKey(IInfoObjectMember iBicsMember, PresentationType iPresentationType);

		CrSelectorTextKeyDisplayMode GetSupportedKeyTextModes();

		/// <summary>
		/// The method reports the supported text presentations by the Characteristic - Extended version validates all the nodes and provides a result based on this validation 
		/// </summary>
		/// <param name="validateInactiveHierarchy">Report the result based on the hierarchy no matter if the hierarchy view is active or not</param>
		/// <returns>The supported text presentations of the Characteristic based on the validation of all nodes.</returns>
		CrSelectorTextKeyDisplayMode GetSupportedKeyTextModesExtended(bool validateInactiveHierarchy = false);

		ICollection<CrTextPresentation> GetSupportedTextPresentations();

		CrTextPresentation GetTextPresentation();

		void SetTextPresentation(CrTextPresentation iTextPresentation);

		/// <summary>
		/// Key-text modes are held separately for the result set, member access and selection, each
		/// with a getter and a setter; only the selection setter takes an extra flag for hierarchy
		/// nodes.
		/// </summary>
		CrSelectorTextKeyDisplayMode GetResultSetKeyTextMode();

		void SetResultSetKeyTextMode(CrSelectorTextKeyDisplayMode iTextKeyDisplayMode);

		CrSelectorTextKeyDisplayMode GetMemberAccessKeyTextMode();

		void SetMemberAccessKeyTextMode(CrSelectorTextKeyDisplayMode iTextKeyDisplayMode);

		CrSelectorTextKeyDisplayMode GetSelectionKeyTextMode();

		void SetSelectionKeyTextMode(CrSelectorTextKeyDisplayMode iTextKeyDisplayMode, bool iAdjustHierachieNodes);

		void CopyResultSetToMemberAccess();

		bool AreMembersEqual(IInfoObjectMember member1, IInfoObjectMember member2);

		int IndexOfComponentList(IInfoObjectMember infoObjectMember);

		/// <summary>
		/// The three factories build a selector member from a model member, from a backend member,
		/// or from a model member with a given parent.
		/// </summary>
		ICrSelectorMember CreateSelectorMember(CrCharacteristicMember member);

		ICrSelectorMember CreateSelectorMember(ICharacteristicMember bicsMember);

		ICrSelectorMember CreateSelectorMember(CrCharacteristicMember member, ICrSelectorMember parentMember);

		IUnmodifiableList GetHierarchyRootNodes(IHierarchy iHierarchy);

		/// <summary>
		/// The single-value flag is passed together with the capabilities, although
		/// SingleValueSelection is also a settable property.
		/// </summary>
		void InitializeSelectionPropagation(ICrSelectorSelectionCapabilities selectionCapabilities, bool singleValueSelection);
	}
}
