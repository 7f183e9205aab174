/*
 * Represents a characteristic of a blended query view and resolves its blending sources lazily
 * from the provider characteristic. On its first call, getSources builds a list that maps each
 * provider source, by name, to the query view's own source object, locks it and caches it in a
 * field. Later getSources calls and isBlended reuse that cached list. getSourceCharacteristicName
 * works the other way: it unwraps a consumer source to its provider object and asks the provider
 * characteristic for the matching name.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.blending
{
	using IQvBlendingSource = dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvBlendingSource;
	using IProviderQvBlendingSource = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvBlendingSource;
	using IProviderBlendedQvCharacteristic = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQvCharacteristic;
	using IModifiableList = dramevel.ip.bi.@base.application.@base.IModifiableList;
	using IModifiableListBase = dramevel.ip.bi.@base.application.@base.IModifiableListBase;
	using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
	using ModifiableList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList;
	using Iterator = java.util.Iterator;
	using List = java.util.List;
	using MethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
	using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;

	/// <summary>
	/// Blended query view characteristic.
	/// </summary>
	internal sealed class BlendedQvCharacteristic : QvCharacteristic, IBlendedQvCharacteristicInternal
	{
		// Calling it runs the static initialization of the class first.
		public static void few()
		{
		}

		/// <summary>
		/// Cache for getSources. It stays null until the first call and then holds the locked list
		/// in provider order.
		/// </summary>
		private IModifiableListBase sources;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal BlendedQvCharacteristic(BlendedQueryView queryView, IProviderBlendedQvCharacteristic providerCharacteristic) : base(queryView, providerCharacteristic)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new IProviderBlendedQvCharacteristic getProviderCharacteristic()
		{
			return (IProviderBlendedQvCharacteristic) base.getProviderCharacteristic();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public new BlendedQueryView getQueryView()
		{
			return (BlendedQueryView) base.getQueryView();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IUnmodifiableList getSources()
		{
			if (sources == null)
			{
				List providerSources = getProviderCharacteristic().getSources();
				BlendedQueryView queryView = getQueryView();
				// The list is sized to the provider's source count and created with the query
				// view's session anchor.
				sources = ModifiableList.createModifiableList(queryView.getSessionAnchor(), providerSources.size());

				Iterator iterator = providerSources.iterator();
				while (iterator.hasNext())
				{
					// Each provider source is matched to the query view's source of the same name.
					// The lookup result is cast and added as it is, so the list order follows the
					// provider's order.
					IProviderQvBlendingSource providerSource = (IProviderQvBlendingSource) iterator.next();
					((IModifiableList) sources).add((IQvBlendingSource) queryView.getSources().get(providerSource.getName()));
				}

				// The list is locked only after every source has been added. Later calls skip this
				// block and return this same list.
				sources.setLocked(true);
			}

			return sources;
		}

		/// <summary>
		/// Determines whether this characteristic is blended.
		/// </summary>
		/// <returns> true if characteristic is blended, false otherwise </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isBlended()
		{
			// A characteristic is blended when it has more than one source
			if (getSources().size() > 1)
			{
				// For example, two sources give size 2 and return true, while a single source or
				// none returns false.
				return true;
			}

			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getSourceCharacteristicName(IQvBlendingSource source)
		{
			// The source must implement IObjectProviderAccess or this cast throws, and its
			// provider object must be an IProviderQvBlendingSource.
			IProviderQvBlendingSource providerSource = (IProviderQvBlendingSource) ((IObjectProviderAccess) source).getProviderObject();

			return getProviderCharacteristic().getSourceName(providerSource);
		}
	}
}
