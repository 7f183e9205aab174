/*
 * Shared resolving logic that binds user-given measures, dimensions, displays and components to
 * objects of the query view. Resolve(dataPoints) runs the steps in a fixed order, measures,
 * dimensions, displays, then the abstract ResolveComponents, so component lookup can use the
 * characteristics bound in the dimension step. Each step sets the bound object on a resolvable
 * instance in place, or else returns a new instance built from it. The key-figure structure and
 * the display map are cached per resolver, and PreserveMessages with ClearNewMessages bracket an
 * operation to discard the messages it produced.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.pioneer.core.asymmetric.impl;

namespace dramevel.ip.bi.pioneer.core.asymmetric.resolver
{
	internal abstract class ResolverBase
	{
		/// <summary>
		/// Marks that no message count has been recorded; -1 cannot be a real count.
		/// </summary>
		private const int CountNotSet = -1;
		protected readonly dramevel.ip.bi.pioneer.core.messagehandling.IBicsBasedMessenger _messenger;
		/// <summary>
		/// Built on first use; maps the three supported displays to their presentations.
		/// </summary>
		private Dictionary<IDisplay, Presentation> _resolvedDisplays;
		private IQvStructure _structure;
		private int _initialMessageCount = CountNotSet;

		protected ResolverBase(dramevel.ip.bi.pioneer.core.messagehandling.IBicsBasedMessenger messenger)
		{
			this._messenger = messenger;
		}

		protected abstract void ResolveComponents(ICollection<IDataPoint> dataPoints);
		public abstract IQueryView QueryView { get; }

		/// <summary>
		/// Looks the name up first as a technical name, then as a unique text ignoring case; on a
		/// match a resolvable dimension is updated in place and any other gets a new Dimension,
		/// while with no match the input comes back unchanged.
		/// </summary>
		public virtual IDimension Resolve(IDimension dimension) {
			var name = dimension.Name;

			// Nothing to resolve without a name
			if (string.IsNullOrEmpty(name))
			{
				return dimension;
			}

			// Try to get the characteristic directly
			var characteristic = GetCharacteristicByTechnicalName(name);
			if (characteristic == null) {
				characteristic = GetCharacteristicByUniqueText (name);
			}
			if (characteristic != null) {
				var resolvable = dimension as IResolvableCharacteristic;
				if (resolvable != null) {
					resolvable.BicsCharacteristic = characteristic;
				} else {
					return new Dimension (characteristic);
				}
			}
			return dimension;
		}

		private IQvCharacteristic GetCharacteristicByTechnicalName(string name)
		{
			IQvCharacteristic characteristic = QueryView.getCharacteristic(name);
			return characteristic;
		}

		private IQvCharacteristic GetCharacteristicByUniqueText(string name)
		{
			// If there is no exact match, try again with matching by using getText
			IQvCharacteristic bicsCharacteristic = null;
			var bicsDrillDowns = QueryView.getCharacteristicsForDrillDown();
			var characteristicsIterator = bicsDrillDowns.iterator();
			while (characteristicsIterator.hasNext())
			{
				var value = characteristicsIterator.next();
				if (!(value is IQvCharacteristic)) continue;

				var characteristic = (IQvCharacteristic)value;
				// A second characteristic with the same text returns null, so ambiguous texts
				// never resolve.
				if (!name.Equals(characteristic.getText(), StringComparison.OrdinalIgnoreCase)) continue;
				//if more than one member has a matching text, the resolving is not possible
				if (bicsCharacteristic != null)
				{
					//not unique found
					return null;
				}
				bicsCharacteristic = characteristic;
			}
			return bicsCharacteristic;
		} 

		internal virtual void ResolveDimensions(ICollection<IDataPoint> dataPoints)
		{
			foreach (IDataPoint dataPoint in dataPoints)
			{
				foreach (IFilter filter in dataPoint.Filters)
				{
					IDimension dimension = filter.Dimension;
					// The result is ignored, so only resolvable dimensions gain a binding in this
					// pass.
					Resolve(dimension);
				}
			}
		}

		/// <summary>
		/// A found structure member is set on a resolvable measure or wrapped in a new Measure; an
		/// unknown name returns the input.
		/// </summary>
		public virtual IMeasure Resolve(IMeasure measure)
		{
			IStructureMember member = GetStructureMember(measure.Name);
			if (member == null)
			{
				return measure;
			}
			var measureWithBicsMember = measure as IResolvableKeyfigureStructureMember;
			if (measureWithBicsMember != null)
			{
				measureWithBicsMember.BicsStructureMember = member;
				return measure;
			}
			return new Measure(member);
		}

		internal virtual void ResolveMeasures(ICollection<IDataPoint> dataPoints)
		{
			foreach (var dataPoint in dataPoints)
			{
				var measure = dataPoint.Measure;
				// The result is ignored, so only resolvable measures gain a binding in this pass.
				Resolve(measure);
			}
		}

		private void InitializeResolvedDisplays()
		{
			this._resolvedDisplays = new Dictionary<IDisplay, Presentation>();
			var display = new Display(Presentation.DISPLAY_KEY);
			_resolvedDisplays.Add(display, Presentation.DISPLAY_KEY);
			display = new Display(Presentation.KEY);
			_resolvedDisplays.Add(display, Presentation.KEY);
			display = new Display(Presentation.TEXT);
			_resolvedDisplays.Add(display, Presentation.TEXT);
		}

		/// <summary>
		/// Lookup relies on the equality of IDisplay keys; null, or a display matching none of the
		/// three, is returned unchanged.
		/// </summary>
		internal virtual IDisplay Resolve(IDisplay display, IDimension dimension) {
			if (this._resolvedDisplays == null)
			{
				InitializeResolvedDisplays();
			}

			if (display != null && _resolvedDisplays.ContainsKey(display))
            {
                var displayWithBicsPresentation = display as IResolvablePresentation;
                if (displayWithBicsPresentation != null)
                {
                    displayWithBicsPresentation.BicsPresentation = this._resolvedDisplays[display];
                }
                else {
					display = new Display (this._resolvedDisplays [display]);
				}
			}
			return display;
		}

		internal void ResolveDisplays(ICollection<IDataPoint> dataPoints)
		{
			foreach (var dataPoint in dataPoints)
			{
				foreach (var filter in dataPoint.Filters) {
					var dimension = filter.Dimension;
					var display = filter.Display;
					// The result is ignored, so only resolvable displays gain a presentation in
					// this pass.
					Resolve (display, dimension);
				}
			}
		}

		/// <summary>
		/// Order matters: ResolveComponents can read characteristics set during ResolveDimensions.
		/// </summary>
		public virtual void Resolve(ICollection<IDataPoint> dataPoints)
		{
			ResolveMeasures(dataPoints);
			ResolveDimensions(dataPoints);
			ResolveDisplays(dataPoints);
			ResolveComponents(dataPoints);
		}

		/// <summary>
		/// Adds the bound member of each resolvable filter to its characteristic's selection state,
		/// skipping members already there, so several filters on one member in different
		/// presentations add it once.
		/// </summary>
		protected void AddToSelectionState(ICollection<IDataPoint> dataPoints)
		{
			foreach (var datapoint in dataPoints)
			{
				var filters = datapoint.Filters;

				foreach (var filter in filters)
				{
					if (filter is IResolvableMember)
					{
						var bicsMember = (IResolvableMember)filter;
						//preserve the selectionState of a member with multiple filters on different presentations
						var bicsCharacteristicMember = (IQvCharacteristicMember)bicsMember.BicsMember;
						var selectionState = bicsCharacteristicMember.getCharacteristic().getSelectionState();
						if (selectionState.isEmpty()
						    || !selectionState.containsMember(bicsCharacteristicMember))
						{
							selectionState.addMember(bicsCharacteristicMember);
						}
					}
				}
			}
		}

		/// <summary>
		/// Copies the bound member from the matching entry of resolvedFilters onto each
		/// still-unresolved resolvable filter; the filter itself is the key, so matching depends on
		/// filter equality.
		/// </summary>
		protected static void UpdateDataPointsWithResolvedFilters(
			ICollection<IDataPoint> dataPoints,
			Dictionary<IFilter, Filter> resolvedFilters)
		{
			foreach (var dataPoint in dataPoints)
			{
				var filters = dataPoint.Filters;

				foreach (var filter in filters)
				{
					if (!IsResolved(filter) && resolvedFilters.ContainsKey(filter))
					{
						var resolvableComponent = filter as IResolvableMember;
						if (resolvableComponent != null)
						{
							resolvableComponent.BicsMember = resolvedFilters[filter].BicsMember;
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns null for an empty name or when there is no key-figure structure; otherwise it
		/// tries a hierarchy-style name, then the three presentations, then a unique text match.
		/// </summary>
		protected IStructureMember GetStructureMember(String name)
		{
			if (string.IsNullOrEmpty(name))
			{
				return null;
			}

			// get keyfigure structure
			var structure = GetKeyfigureStructure();

			if (structure == null)
			{
				return null;
			}

			// a structure with an assigned hierarchy can present members as +<memberName>(<structureName>)
			if (structure.isHierarchyAssigned())
			{
				// Example: for a structure named KF, "+Sales(KF)" is reduced to "Sales"; if the
				// bracket names another structure, the name is kept as given.
				var matcher = Regex.Match(name, @"\+(\w+)\((\w+)\)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
				if (matcher.Success && matcher.Groups.Count > 2 && structure.getName().Equals(matcher.Groups[2].Value))
				{
					name = matcher.Groups[1].Value;
				}
			}
			// Presentations are tried in this order and the first hit wins.
			var presentations = new[] { Presentation.DISPLAY_KEY, Presentation.TEXT, Presentation.KEY };
			foreach (var presentation in presentations) {
				IQvStructureMember member = structure.getMember(name, presentation);
				if (member != null)
				{
					return member;
				}
			}

			return GetStructureMemberByText(name, structure);
		}

		private static IStructureMember GetStructureMemberByText(String name, IQvStructure qvStructure)
		{
			// If there is no exact match, try again with matching by using getText
			IStructureMember bicsMember = null;
			var bicsMembers = qvStructure.getMembers();
			var structureMemberIterator = bicsMembers.iterator();
			while (structureMemberIterator.hasNext())
			{
				var value = structureMemberIterator.next();
				if (!(value is IStructureMember)) continue;

				var structureMember = (IStructureMember)value;
				// Unlike the characteristic text match, this comparison is case-sensitive; two
				// matches give null.
				if (!name.Equals(structureMember.getText())) continue;
				//if more than one member has a matching text, the resolving is not possible
				if (bicsMember != null)
				{
					//not unique found
					return null;
				}
				bicsMember = structureMember;
			}
			return bicsMember;
		}

		/// <summary>
		/// Caches the first structure that contains key figures; when none does, the field stays
		/// null and the search runs again on the next call.
		/// </summary>
		protected IQvStructure GetKeyfigureStructure()
		{
			if (this._structure == null)
			{
				var structures = QueryView.getStructures();
				for (var i = 0; i < structures.size(); i++)
				{
					var structure = (IQvStructure)structures.get(i);
					if (structure.containsKeyfigures())
					{
						this._structure = structure;
						break;
					}
				}
			}
			return this._structure;
		}

		/// <summary>
		/// Determines whether the value is resolvable and already resolved.
		/// </summary>
		/// <returns><c>true</c> if the value is resolved.</returns>
		/// <param name="value">The value.</param>
		public static bool IsResolved(object value)
		{
			var resolvable = value as IResolvable;
			if (resolvable == null)
			{
				return false;
			}
			return resolvable.IsResolved;
		}

		/// <summary>
		/// Records the message count after pulling pending messages, so ClearNewMessages can remove
		/// whatever arrives later.
		/// </summary>
		protected void PreserveMessages()
		{
			if (_messenger == null)
			{
				return;
			}

			_messenger.PullBicsMessages();

			_initialMessageCount = _messenger.Count();
		}

		protected void ClearNewMessages()
		{
			if (_messenger == null)
			{
				return;
			}

			_messenger.PullBicsMessages();
			var number = _messenger.Count();
			// Example: with 3 messages preserved and 5 now present, indexes 3 to 4 are deleted;
			// without a prior PreserveMessages nothing is deleted, and the mark is reset either
			// way.
			if (_initialMessageCount != CountNotSet && number > _initialMessageCount)
			{
				_messenger.DeleteMessages(_initialMessageCount, number - 1);
			}
			_initialMessageCount = CountNotSet;
		}
	}
}
