/*
 * Consumer-side view of one source in a blended query view: names and mapping type come straight
 * from the wrapped provider source, while characteristics and structure members are translated
 * into the blended query view's own objects. Both lists are built on first request, sized to the
 * provider list, anchored on the query view's session and cached in fields. A characteristic is
 * matched by its own name, then by the source name a blended provider characteristic reports, then
 * by scanning the view's blended characteristics for one mapped to this source under that name; if
 * all three fail, the build throws. At most one structure is exposed, and only when structure
 * members exist.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.blending
{
	public partial class QvBlendingSource : java.lang.Object, IQvBlendingSource, IObject, IQvCharacteristicContainer, 
		IStructureContainer, IObjectProviderAccess
	{
		/// <summary>
		/// Blended view whose objects this source maps onto; it also supplies the session anchor
		/// for the cached lists.
		/// </summary>
		private readonly BlendedQueryView queryView;

		private readonly IProviderQvBlendingSource providerSource;

		private readonly IMdInfoProvider infoProvider;

		/// <summary>
		/// Cache for getCharacteristicsExt; null until the first call.
		/// </summary>
		private IModifiableListBase characteristics;

		/// <summary>
		/// Cache for getStructureMembers; null until the first call.
		/// </summary>
		private IModifiableListBase structureMembers;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal QvBlendingSource(BlendedQueryView queryView, IProviderQvBlendingSource providerSource, IMdInfoProvider infoProvider)
		{
			this.queryView = queryView;
			this.providerSource = providerSource;
			this.infoProvider = infoProvider;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getAlternativeName()
		{
			return this.providerSource.getAlternativeName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			return this.providerSource.getName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getText()
		{
			return this.providerSource.getText();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasAlternativeName()
		{
			return this.providerSource.hasAlternativeName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IUnmodifiableList getCharacteristicsExt()
		{
			// The field is assigned before the loop, so if a lookup throws part way, later calls
			// return the partly filled list without retrying.
			if (this.characteristics == null)
			{
				java.util.List providerCharacteristics = this.providerSource.getCharacteristics();
				this.characteristics = ModifiableList.createModifiableList(this.queryView.getSessionAnchor(), providerCharacteristics.size());
				java.util.Iterator iterator = providerCharacteristics.iterator();
				while (iterator.hasNext())
				{
					IProviderQvCharacteristic providerCharacteristic = (IProviderQvCharacteristic)iterator.next();
					string name = providerCharacteristic.getName();
					IBlendedQvCharacteristicInternal characteristic = (IBlendedQvCharacteristicInternal) this.queryView.getCharacteristic(name);
					if (characteristic == null)
					{
						// Second try: a blended provider characteristic can report a different
						// name for this source, which is then looked up in the view.
						if (providerCharacteristic is IProviderBlendedQvCharacteristic)
						{
							string sourceName = ((IProviderBlendedQvCharacteristic)providerCharacteristic).getSourceName(this.providerSource);
							characteristic = (IBlendedQvCharacteristicInternal) this.queryView.getCharacteristic(sourceName);
						}
						if (characteristic == null)
						{
							// Last resort: scan all blended characteristics; the loop does not
							// stop on a hit, so if several match, the last one in iteration order
							// wins.
							java.util.Iterator blendedIterator = this.queryView.getCharacteristicsExt().iterator();
							while (blendedIterator.hasNext())
							{
								IBlendedQvCharacteristicInternal blendedCharacteristic = (IBlendedQvCharacteristicInternal)blendedIterator.next();
								if (blendedCharacteristic.isBlended())
								{
									string sourceCharacteristicName = blendedCharacteristic.getSourceCharacteristicName(this);
									if (java.lang.String.instancehelper_equals(name, sourceCharacteristicName))
									{
										characteristic = blendedCharacteristic;
									}
								}
							}
						}
						if (characteristic == null)
						{
							// A characteristic that cannot be matched by any route aborts the
							// whole build.
							throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
						}
					}
					((IModifiableList)this.characteristics).add(characteristic);
				}
			}
			return this.characteristics;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int countStructures()
		{
			// Returns 1 when at least one structure member exists, otherwise 0; calling it also
			// builds the member cache.
			return (!this.getStructureMembers().isEmpty()) ? 1 : 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IUnmodifiableList getStructureMembers()
		{
			if (this.structureMembers == null)
			{
				java.util.List providerMembers = this.providerSource.getStructureMembers();
				this.structureMembers = ModifiableList.createModifiableList(this.queryView.getSessionAnchor(), providerMembers.size());
				java.util.Iterator iterator = providerMembers.iterator();
				while (iterator.hasNext())
				{
					IProviderQvStructureMember providerQvStructureMember = (IProviderQvStructureMember)iterator.next();
					// Each provider member is looked up by name in the view's first structure, and
					// whatever getMember returns is added without a null check.
					IQvStructureMember member = (IQvStructureMember) this.queryView.getStructure(0).getMember(providerQvStructureMember.getName());
					((IModifiableList)this.structureMembers).add(member);
				}
			}
			return this.structureMembers;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IQvStructureMemberAccessor getStructure(int index)
		{
			// Only index 0 is valid, and only when members exist; with no members countStructures
			// is 0, so even index 0 throws.
			if (index >= this.countStructures() || index < 0)
			{
				throw java.lang.Throwable.__unmap(new java.lang.IndexOutOfBoundsException());
			}
			// A new accessor wrapping this source is created on each call rather than cached.
			return new QvBlendingStructureAccessor(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual QvMappingType getMappingType()
		{
			return this.providerSource.getMappingType();
		}

		/// <summary>
		/// Explicit interface member forwarding to the public getStructure, so the same bounds
		/// check applies.
		/// </summary>
		IStructureWithKeyFigureCheck IStructureContainer.getStructure(int index)
		{
			return this.getStructure(index);
		}

		public virtual IProviderQvBlendingSource getProviderObject()
		{
			return this.providerSource;
		}

		object IObjectProviderAccess.getProviderObject()
		{
			return this.getProviderObject();
		}

		public virtual IMdInfoProvider getInfoProvider()
		{
			return this.infoProvider;
		}
	}
}
