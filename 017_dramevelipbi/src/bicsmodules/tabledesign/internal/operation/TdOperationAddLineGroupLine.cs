/*
 * Defines an add-line operation whose address is a group line, restored from XML or built directly
 * from an address and a position. Deserialization reads the address and position from child
 * elements, builds the operation and records it in a shared map keyed by UUID. The engine
 * callbacks for activation, transformation and line lookup each pass this object to a group-line
 * or virtual-tuple method on the engine. Axis and characteristic queries are answered from the
 * stored group-line address, which each one casts back from the base class's address.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;

using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
using dramevel.ip.bi.bicsmodules.tabledesign.api.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;

public class TdOperationAddLineGroupLine : TdOperationAddLineTuple
{
	/// <summary>
	/// Reads every child element of the current node. An ADDRESS element whose type attribute maps
	/// to GROUP_LINE is read as the address, any other recognised type throws, and an unrecognised
	/// type is skipped. A POSITION element supplies the position, and a later repeated element
	/// replaces an earlier one.
	/// </summary>
	public static TdOperationAddLineGroupLine deserialize(IDomReader domReader, UUID uuid, Map addLineOperationsMap)
	{
        TdPosition position = null;
        TdGroupLine address = null;
		if ( domReader.hasChildren() )
		{
			domReader.firstChild();
			do {
				string name = domReader.getName();
				if ( name.Equals("ADDRESS") )
				{
					TdLineAddressType type = TdLineAddressType.getEnum( domReader.getAttributeString("type") );
					if ( type != null )
					{
						if ( type == TdLineAddressType.GROUP_LINE )
						{
							// The map is passed to the address deserializer as well as being
							// filled here.
							address = (TdGroupLine) TdAddressDeserializer.deserialize( ikvm.runtime.Util.getClassFromTypeHandle( typeof(TdGroupLine).TypeHandle ), domReader, addLineOperationsMap );
						}
						else
						{
							throw new UnsupportedOperationException("Deserialization for line address type "+type+"not implemented!");
						}
					}
				}
				if ( name.Equals(TdAddressDeserializer.TdDomElements.POSITION.ToString()) )
				{
					position = TdPosition.getEnum( domReader.getString() );
				}
			} while ( domReader.next() );
			// Closes the child traversal opened by firstChild() before the method returns.
			domReader.childrenCompleted();
		}
        // Both parts are required; if either is missing, null is returned and nothing is added to
        // the map.
        if ( address == null || position == null )
		{
			return null;
		}
		TdOperationAddLineGroupLine operation = new TdOperationAddLineGroupLine( uuid, address, position );
		// Registering under the UUID lets later deserialization find this operation.
		addLineOperationsMap.put( uuid, operation );
		return operation;
	}

	private TdOperationAddLineGroupLine(
					UUID uuid,
					TdGroupLine address,
					TdPosition position
	) : base(uuid, address, position)
	{
	}

	public override TableDesignOperation toTableDesignOperation(TableDesignManager tableDesignManager)
	{
		return new TableDesignOperationAddLineTuple( this, tableDesignManager );
	}

    public TdOperationAddLineGroupLine( TdGroupLine address, TdPosition position) : base(address, position)
    {
    }

	public override LocationOfVirtualObjects activateLocation(TdEngineVirtualBase engine)
	{
		return engine.activateGroupLineLocation(this);
	}

	protected internal override bool transformFunction(TdMxGridMatrixEngine engine)
	{
		return engine.addVirtualTuple(this);
	}
	
	public override TdLineAddressType getLineAddressType()
	{
		// The reported type is the virtual variant, even though deserialization accepts only
		// GROUP_LINE addresses.
		return TdLineAddressType.GROUP_LINE_VIRTUAL;
	}
	
	public override TdLineRangeContainer getLineLocation(TdMxGridMatrixEngine engine)
	{
		return engine.getVirtualLines(this);
	}

	public override TdAxis getAxis(IMatrixInformation matrixInformation)
	{
		// The new line runs across the group line's axis, so the opposite axis is returned; a null
		// axis passes through as null.
		TdAxis axis = ((TdGroupLine)getAddress()).getAxis( matrixInformation );
		if ( axis == null )
		{
			return null;
		}
		return axis.opposite();
	}
	
	public override bool allowsConversionToPoint()
	{
		return false;
	}

	public override TdOperationSubType getSubType()
	{
		return TdOperationSubType.ADD_LINE_GROUP;
	}

	public override ITdCharacteristicNatural getCharacteristic(IMatrixInformation matrixInformation)
	{
		return ((TdGroupLine)getAddress()).getCharacteristic();
	}

	public override TdAddressDeserializer deserializationMethod()
	{
		return TdAddressDeserializer.GROUP_LINE_VIRTUAL;
	}
	
	public override Set getRequiredCharacteristics()
	{
		// The set holds exactly one entry, the group line's characteristic.
		HashSet characteristics = new HashSet(1);
		TdGroupLine address = (TdGroupLine)getAddress();
		characteristics.add( address.getCharacteristic() );
		return characteristics;
	}
}
