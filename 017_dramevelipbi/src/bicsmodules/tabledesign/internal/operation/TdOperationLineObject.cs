/*
 * Represents a table-design operation that applies a line object to a line address in the grid.
 * deserialize rebuilds one from XML by reading an object child and an ADDRESS child. A candidate
 * built for the object type is then combined with the parsed address and the uuid. Once built, the
 * operation registers itself with the matrix engine in transformFunction. It reports the lines it
 * touches through its address, and converts to the public operation form through its line object.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation
{

	using TdOperationSubType = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationSubType;
	using IDomReader = dramevel.ip.bi.@base.service.xml.IDomReader;
	using IDomWriter = dramevel.ip.bi.@base.service.xml.IDomWriter;
	using TableDesignManager = dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;
	using TableDesignOperationLine = dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationLine;
	using ITdAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress;
	using ITdLineAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress;
	using TdAddressDeserializer = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer;
	using ITdObject = dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.ITdObject;
	using ITdLineObject = dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.ITdLineObject;
	using TdObjectType = dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.TdObjectType;
	using TdMxGridMatrixEngine = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine;
	using TdLineExtent = dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.lineextent.TdLineExtent;
	using TdLineRangeContainer = dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer;

	using StringBuilder = java.lang.StringBuilder;
	using UnsupportedOperationException = java.lang.UnsupportedOperationException;
	using Class = java.lang.Class;

	using UUID = java.util.UUID;
	using Map = java.util.Map;

	public class TdOperationLineObject : TdOperationObject
	{
		/// <summary>
		/// Scans the element's children. If an object child has its own children, the reader steps
		/// into them so the candidate factory reads the object body. An ADDRESS child is resolved
		/// through addressMap. If either part occurs more than once, the last one wins. Returns
		/// null when either part is missing, including when type is null.
		/// </summary>
		internal static TdOperationObject deserialize(IDomReader domReader, UUID uuid, TdObjectType type, Map addressMap)
		{

			TdOperationLineObject.TdOperationLineObjectCandidate candidate = null;
			ITdLineAddress address = null;

			if (domReader.hasChildren())
			{
				domReader.firstChild();
				do
				{
					string tag = domReader.getName();

					if (tag.Equals(ITdObject.XML_TAG))
					{
						if (domReader.hasChildren())
						{
							domReader.firstChild();
							candidate = TdOperationLineObject.TdOperationLineObjectCandidate.getInstance(type, domReader);
							// Each firstChild is paired with childrenCompleted to return the
							// reader to the enclosing level before next() continues.
							domReader.childrenCompleted();
						}
					}
					if (tag.Equals("ADDRESS"))
					{
						address = TdAddressDeserializer.getLineAddress(domReader, addressMap);
					}
				} while (domReader.next());

				domReader.childrenCompleted();
			}

			if (candidate == null || address == null)
			{
				return null;
			}

			return candidate.deserializeTdOperation(uuid, address);
		}

		/// <summary>
		/// Takes an existing uuid, so deserialized and copied operations keep their identity.
		/// </summary>
		protected internal TdOperationLineObject(UUID uuid, ITdLineAddress address, Class classType, ITdLineObject @object) : base(uuid, address, classType, @object)
		{
		}

		/// <summary>
		/// The line object builds the public operation, so the result depends on the concrete
		/// object type.
		/// </summary>
		public override dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation toTableDesignOperation(TableDesignManager tableDesignManager)
		{
			return ((ITdLineObject) getObject()).createTableDesignOperation(this, tableDesignManager);
		}

		/// <param name="address"> TD address </param>
		/// <param name="classType"> TD class type </param>
		/// <param name="object"> TD object </param>
		public TdOperationLineObject(ITdLineAddress address, Class classType, ITdLineObject @object) : base(address, classType, @object)
		{
		}

		/// <param name="operation"> TD operation object </param>
		public TdOperationLineObject(TdOperationObject operation) : this(operation.getUuid(), (ITdLineAddress) operation.getAddress(), operation.getClassType(), (ITdLineObject) operation.getObject())
		{
		}

		/// <summary>
		/// The engine's result for registering this object under its class type becomes the
		/// transform result.
		/// </summary>
		protected internal override bool transformFunction(TdMxGridMatrixEngine engine)
		{
			return engine.setLineObject(getClassType(), this);
		}

		/// <summary>
		/// The affected lines come from resolving the line address against the engine's current
		/// grid.
		/// </summary>
		public virtual TdLineRangeContainer getAreaOfEffect(TdMxGridMatrixEngine engine)
		{
			return ((ITdLineAddress) getAddress()).getLineLocation(engine);
		}

		/// <summary>
		/// The subtype comes from the line object's type, not from the operation itself.
		/// </summary>
		public override TdOperationSubType getSubType()
		{

			return ((ITdLineObject) getObject()).getObjectType().getOperationSubType(false);
		}

		public class TdOperationLineObjectCandidate : TdOperationObject.TdOperationObjectCandidate
		{
			/// <summary>
			/// A null type yields null, which makes deserialize return null. LINE_EXTENT is read as
			/// a TdLineExtent. Any other type throws UnsupportedOperationException, which is not
			/// caught in deserialize.
			/// </summary>
			protected internal static TdOperationLineObject.TdOperationLineObjectCandidate getInstance(TdObjectType type, IDomReader domReader)
			{
				if (type != null)
				{
					if (type == TdObjectType.LINE_EXTENT)
					{
						return new TdOperationLineObject.TdOperationLineObjectCandidate(typeof(TdLineExtent), TdLineExtent.deserialize(domReader));
					}
					throw new UnsupportedOperationException(new StringBuilder("Deserialization for object type ").append(type).append(" not implemented!").ToString());
				}
				return null;
			}

			/// <param name="candidateClassType">Class type</param>
			/// <param name="candidateObject">Object</param>
			internal TdOperationLineObjectCandidate(Class candidateClassType, ITdLineObject candidateObject) : base(candidateClassType, candidateObject)
			{
			}

			/// <summary>
			/// Pairs the stored class type and object with the uuid and address to build the
			/// finished operation.
			/// </summary>
			protected internal virtual TdOperationObject deserializeTdOperation(UUID uuid, ITdLineAddress address)
			{
				return new TdOperationLineObject(uuid, address, getClassType(), (ITdLineObject) getObject());
			}

			/// <summary>
			/// Casts the general address to a line address and dispatches to the typed overload, so
			/// a non-line address fails the cast.
			/// </summary>
			protected internal override TdOperationObject deserializeTdOperation(UUID uuid, ITdAddress ita)
			{
				return deserializeTdOperation(uuid, (ITdLineAddress) ita);
			}
		}
	}

}
