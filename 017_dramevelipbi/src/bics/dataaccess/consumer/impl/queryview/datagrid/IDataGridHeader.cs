/// <summary>
///  @exclude
/// 
/// @since 5.0
/// </summary>
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid
{

	using IKVM.Attributes;
	using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
	using IQvDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell;
	using IQvAttribute = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute;
	using IInfoObjectMemberAccessor = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor;
	using IRsAxisTuple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using ArrayList = java.util.ArrayList;

	using Signature = IKVM.Attributes.SignatureAttribute;

	/// <summary>
	/// One header of a data-entry grid. A header stands for a characteristic, a data cell tuple or
	/// an attribute, or it is a dummy header, and it carries the input settings for its cells.
	/// </summary>
	public interface IDataGridHeader
	{

		/// <summary>
		/// Returns the owning grid; invalidate clears it together with the characteristic and the
		/// data cell tuple.
		/// </summary>
		IDataGrid getGrid();

		/// <summary>
		/// The plain defaults, compared with forceCharacteristicGridProperties, which applies the
		/// grid's characteristic settings.
		/// </summary>
		void applyDefaultProperties();

		void forceCharacteristicGridProperties();

		/// <summary>
		/// Each is-method reports one kind of header: dummy, characteristic, data cell or
		/// attribute.
		/// </summary>
		bool isDummyHeader();

		bool isCharacteristicHeader();

		IQvCharacteristic getCharacteristic();

		/// <summary>
		/// Setters in this interface report their result as a boolean.
		/// </summary>
		bool setCharacteristic(IQvCharacteristic iqc);

		bool isDataCellHeader();

		IRsAxisTuple getDataCellTuple();

		/// <summary>
		/// String identifier of the data cell tuple, next to the tuple object itself.
		/// </summary>
		string getDataCellTupleId();

		bool setDataCellTuple(IRsAxisTuple irat);

		/// <summary>
		/// Brings the header's data cell tuple back in line; INewLineGrid.syncHeaderDataCellTuples
		/// does the same for the whole grid.
		/// </summary>
		bool syncHeaderDataCellTuple();

		IQvDataCell getQueryViewCell();

		/// <summary>
		/// When value help is supported, getValueHelpMemberAccessor provides the members that can
		/// be offered.
		/// </summary>
		bool supportsValueHelp();

		IInfoObjectMemberAccessor getValueHelpMemberAccessor();

		Presentation getPresentation();

		/// <summary>
		/// Presentation used for the header's values; getFallBackPresentation gives the alternative
		/// when isFallbackPresentation is set.
		/// </summary>
		bool setPresentation(Presentation p);

		bool isAttributeHeader();

		IQvAttribute getAttribute();

		bool setAttribute(IQvAttribute iqa);

		/// <summary>
		/// Position of this header within the grid.
		/// </summary>
		int getHeaderIndex();

		/// <summary>
		/// The Signature attribute records that the list holds IDataGridHeader entries.
		/// </summary>
		[SignatureAttribute("()Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/datagrid/IDataGridHeader;>;")]
		ArrayList getSiblings();

		/// <summary>
		/// Also returns other headers, next to getSiblings; how the two sets differ is not fixed by
		/// this interface.
		/// </summary>
		[SignatureAttribute("()Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/datagrid/IDataGridHeader;>;")]
		ArrayList getBrothersAndSisters();

		/// <summary>
		/// Returns the grid cells that belong to this header.
		/// </summary>
		[SignatureAttribute("()Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/datagrid/IDataGridCell;>;")]
		ArrayList getCells();

		/// <summary>
		/// Clears the header, i.e. characteristic, dataCellTuple, grid.
		/// </summary>
		void invalidate();

		/// <summary>
		/// If it was never set explicitly, the grid-wide IDataGrid input setting applies.
		/// </summary>
		bool isInputEnabled();

		/// <summary>
		/// Sets the header as input enabled. If not explicitely set, the default value of the {@link IDataGrid#isInputEnabled()} is applied,
		/// @param b
		///          : true, if the header is input enabled </summary>
		void setInputEnabled(bool b);

		/// <summary>
		/// @return The flag that indicates if the header is new-member enabled.
		/// </summary>
		/// <seealso cref= #setNewMembersAllowed(boolean)  </seealso>
		bool isNewMembersAllowed();

		/// <summary>
		/// @param b
		///      : true, if new values can be entered as members
		/// </summary>
		/// <seealso cref= #isNewMembersAllowed()  </seealso>
		bool setNewMembersAllowed(bool b);

		/// <summary>
		/// @return The flag that indicates if the header is derive-empty-mode.
		/// </summary>
		/// <seealso cref= #setDeriveEmpty(boolean)  </seealso>
		bool isDeriveEmpty();

		/// <summary>
		/// @param b
		///            : true, if an empty cell is derived from other cells
		/// <seealso cref= #isDeriveEmpty()  </seealso>
		/// </summary>
		void setDeriveEmpty(bool b);

		/// <summary>
		/// @return The flag that indicates if the header is fill-unassigned-mode.
		/// </summary>
		/// <seealso cref= #setFillUnassignedEmpty(boolean)  </seealso>
		bool isFillUnassignedEmpty();

		/// <summary>
		/// @param b
		///            : true, if a empty cell with no values received from the query
		///            should be filled using the information of the next member
		/// <seealso cref= #isFillUnassignedEmpty()  </seealso>
		/// </summary>
		void setFillUnassignedEmpty(bool b);

		/// <summary>
		/// @return The flag that indicates if the header is ignore-empty
		/// <seealso cref= #setIgnoreEmpty(boolean)  </seealso>
		/// </summary>
		bool isIgnoreEmpty();

		/// <summary>
		/// @param b
		///            : true, if an empty cell is not taken into account to derive
		///            from these cells
		/// <seealso cref= #isIgnoreEmpty()  </seealso>
		/// </summary>
		void setIgnoreEmpty(bool b);

		/// <summary>
		/// @return The flag that indicates if the header is case-insensitive-mode.
		/// <seealso cref= #setCaseInsensitiveMember(boolean)  </seealso>
		/// </summary>
		bool isCaseInsensitiveMember();

		/// <summary>
		/// Sets the header as case insensitive. If set to true, new members with different case but same value will not be allowed.
		/// @param b
		///           {@code true} to set the header as case insensitive, else {@code false}.
		/// <seealso cref= #isCaseInsensitiveMember()  </seealso>
		/// </summary>
		void setCaseInsensitiveMember(bool b);

		/// <summary>
		/// @return The flag that indicates if the header is trim-member-mode.
		/// <seealso cref= #setMemberTrim(boolean)  </seealso>
		/// </summary>
		bool isMemberTrim();

		/// <param name="b"> : true, if an empty cell with no values received from
		///          the query should be filled using the information of the next member
		/// @since 4.6
		///  </param>
		void setMemberTrim(bool b);

		/// <summary>
		/// @return Flag that indicates whether the presentation key
		///         should be used as fallback. Meaning whether there
		///         exists a fallback presentation for the value.
		/// 
		/// @since 4.6  </summary>
		bool isFallbackPresentation();

		/// <summary>
		/// Used to indicate whether which presentation key for
		/// a attribute caption should be obtained.
		/// 
		/// @since 4.6 </summary>
		/// <param name="b"> Flag that indicates whether the presentation key
		///          should be used as fallback. Meaning whether there
		///          exists a fallback presentation for the value. </param>
		void setFallbackPresentation(bool b);

		/// <summary>
		/// Presentation used when isFallbackPresentation is true.
		/// </summary>
		Presentation getFallBackPresentation();

		/// <summary>
		/// The _ByClient variant reports the value that the client set.
		/// </summary>
		bool isInitialAsDefault();

		bool isInitialAsDefault_ByClient();

		/// <summary>
		/// The tag is a free string kept on the header; getIdentifier is a separate value.
		/// </summary>
		void setTag(string s);

		string getTag();

		/// <summary>
		/// Identifier of the header itself, separate from the tag and from the data cell tuple id.
		/// </summary>
		string getIdentifier();

		/// <summary>
		/// @since 5.1
		/// </summary>
		 bool hasMessages();

		/// <summary>
		/// Messages collected for this header; hasMessages checks for them without fetching the
		/// list.
		/// </summary>
		[SignatureAttribute("()Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/datagrid/IDataGridMessage;>;")]
		 ArrayList getMessages();
	}

}
