using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.address
{
	using ITableDesignContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContext;
	using ITableDesignSemanticAddress = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticAddress;
	using TdAddressType = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType;
	using TdAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis;
	using ITdAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress;
	using ITdPointAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress;
	using TableDesignManager = dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;

	/// <summary>
	/// Wrapper class representing an address of a TableDesign result.
	/// </summary> 
	public class TableDesignSemanticAddress : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticAddress
	{

		/// <summary>
		/// Gets the address.
		/// </summary>
		/// <returns> the address </returns>
		public virtual ITdAddress getAddress()
		{
			// Each call goes through the retriever, so a line built from axis and number resolves
			// its internal address lazily and keeps it afterwards.
			return addressRetriever.getAddress();
		}

		/// <summary>
		/// This interface definition is a bit hacky.
		/// Since semantic addresses may be returned fresh by the user, we need to
		/// create a new address each time to keep it up to date. However,
		/// when calling subtraction and difference, we want as much as possivble to
		/// actually retain the same object, so we need to be able to overwrite this.
		/// </summary>
		public interface ITdAddressRetriever
		{
			/// <summary>
			/// Gets the address.
			/// 
			/// @return the address
			/// </summary>
			ITdAddress getAddress();
		}

		/// <summary>
		/// Retriever that always returns the same address.
		/// </summary>
		private sealed class FixedAddressRetriever : ITdAddressRetriever
		{
			private readonly ITdAddress address;

			internal FixedAddressRetriever(ITdAddress address)
			{
				this.address = address;
			}

			public ITdAddress getAddress()
			{
				return address;
			}
		}

		/// <summary>
		/// Gets the address retriever for the address. </summary>
		/// <param name="address"> the address </param>
		/// <returns> the address retriever </returns>
		private static ITdAddressRetriever addressWrapper(ITdAddress address)
		{
			return new FixedAddressRetriever(address);
		}

		/// <summary>
		/// Stand alone uses have null TableDesignManagers
		/// </summary>
		private TableDesignManager tableDesignManager;

		/// <summary>
		/// Retrieves the wrapped address.
		/// </summary>
		private readonly ITdAddressRetriever addressRetriever;

		/// <summary>
		/// Gets the table design manager. </summary>
		/// <returns> the table design manager </returns>
		internal virtual TableDesignManager getTableDesignManager()
		{
			return tableDesignManager;
		}

		/// <summary>
		/// Factory method for creating an instance of a TableDesignSemanticAddress. This wraps
		/// around the internal address type. </summary>
		/// <param name="tableDesignManager"> the table design manager </param>
		/// <param name="address"> the address </param>
		/// <returns> a new instance of a TableDesignSemanticAddress </returns>
		public static TableDesignSemanticAddress createInstance(TableDesignManager tableDesignManager, ITdAddress address)
		{
			// Point addresses are checked before line addresses, so an address that is both a
			// point and a line is wrapped as a point.
			if (address is dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress)
			{
				return TableDesignSemanticPoint.getInstance(tableDesignManager, (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress) address);
			}
			else if (address is dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress)
			{
				return new TableDesignSemanticLine(tableDesignManager, (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress) address);
			}
			else
			{
				// Only point and line addresses can be wrapped; any other address type is rejected
				// here.
				throw new java.lang.IllegalArgumentException();
			}
		}

		/// <summary>
		/// Constructs a wrapper for a TableDesignAddress. Used only for stand-alone elements. </summary>
		/// <param name="tableDesignManager"> the table design manager </param>
		/// <param name="addressRetriever"> stand alone elements don't point to any manager; just create new instance in constructor </param>
		protected internal TableDesignSemanticAddress(TableDesignManager tableDesignManager, ITdAddressRetriever addressRetriever)
		{
			this.tableDesignManager = tableDesignManager;
			this.addressRetriever = addressRetriever;
		}

		/// <summary>
		/// Constructs a wrapper for a TableDesignElement. </summary>
		/// <param name="tableDesignManager"> the table design manager </param>
		/// <param name="address"> the address inside this wrapper. Users must guarantee this does not change. </param>
		protected internal TableDesignSemanticAddress(TableDesignManager tableDesignManager, ITdAddress address)
		{
			this.tableDesignManager = tableDesignManager;
			addressRetriever = addressWrapper(address);
		}

		/// <summary>
		/// returns Boolean information whether a modifiable address (a TableDesignTuple or a TableDesignTupleElement)
		/// is present in the current Matrix </summary>
		/// <returns> <tt>true</tt> if the address is present in the current <code>TableDesignMatrix</code>, <tt>false</tt> otherwise </returns>
		public virtual bool isPresent()
		{
			// Throws if the manager is null, as it is for stand-alone uses, because the engine
			// comes from the manager.
			return getAddress().isPresent(tableDesignManager.getEngine());
		}

		/// <summary>
		/// Gets the address's axis (rows or columns). </summary>
		/// <returns> the axis (column or row) </returns>
		public virtual TdAxis getAxis()
		{
			// Like isPresent, this needs a manager with an engine to read the matrix information
			// from.
			return getAddress().getAxis(getTableDesignManager().getEngine().getMatrixInformation());
		}

		/// <summary>
		/// Gets the address's address type (line, tuple or element). </summary>
		/// <returns> the address type </returns>
		public virtual TdAddressType getAddressType()
		{
			return getAddress().getAddressType();
		}

		public override int hashCode()
		{
			int prime = 31;
			int result = 1;
			// Hashing covers only the wrapped address, which keeps it consistent with equals; a
			// null address hashes as 31.
			result = prime * result + ((getAddress() == null) ? 0 : getAddress().GetHashCode());
			return result;
		}

		/// <summary>
		/// method returns Boolean information whether two sematic objects point to the same element in the matrix.
		/// <P>(e.g. address comparison of a row handle and column handle which cross in the matrix (intersection point)
		/// will return <tt>false</tt>)
		/// <P>(e.g. comparison of a point created from 2 lines by using subtraction and a corresponding line from the axis
		/// will return <tt>false</tt> as these elements are not the same in the matrix) </summary>
		/// <seealso cref= dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignTupleElement#createSubtraction createSubtraction(ITableDesignTupleElement)
		/// <seealso cref= dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignTupleElement#createDifference createDifference(ITableDesignTupleElement)
		/// 
		/// @param obj the obj
		/// @return true, if successful </seealso>
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			// Any subclass counts, so a line and a point with equal addresses compare as equal
			// here; the manager is not compared.
			if (!(obj is TableDesignSemanticAddress))
			{
				return false;
			}
			TableDesignSemanticAddress other = (TableDesignSemanticAddress) obj;
			if (getAddress() == null)
			{
				if (other.getAddress() != null)
				{
					return false;
				}
			}
			else if (!getAddress().Equals(other.getAddress()))
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			// Returns null rather than a text when no address is wrapped.
			return getAddress() == null ? null : getAddress().ToString();
		}

		/// <summary>
		/// Returns the context of the address.
		/// </summary>
		/// <returns> the context</returns>
		public virtual ITableDesignContext getContext()
		{
			// The manager is passed through as it is, so it may be null for stand-alone uses.
			return getAddress().getContext(tableDesignManager);
		}
	}

}
