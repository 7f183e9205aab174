/*
 * Defines a static variable that reports the expanding-variable representer type, has no range
 * contents or parameters, and builds its range as a TdExpandingStaticVariableRange around itself.
 * Instances come from the constructor, the shared FACTORY, duplicate, or deserialize. deserialize
 * walks the children of the reader's data node, collecting the name and the location comment and
 * handing every other child to readXmlNode. It then reads the point address and builds the
 * variable only when that address exists.
 */
using System.Collections.Generic;


using IDomNode = dramevel.ip.bi.@base.service.xml.@base.IDomNode;
using IDomNodeList = dramevel.ip.bi.@base.service.xml.@base.IDomNodeList;
using IXmlDocument = dramevel.ip.bi.@base.service.xml.@base.IXmlDocument;
using IXmlFragment = dramevel.ip.bi.@base.service.xml.@base.IXmlFragment;
using IDomReader = dramevel.ip.bi.@base.service.xml.IDomReader;
using IXmlWritable = dramevel.ip.bi.@base.service.xml.@base.IXmlWritable;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text;
using ValueRepresenterType = dramevel.ip.bi.bicsmodules.tabledesign.@internal.variable.@static.type.ValueRepresenterType;
using TdStaticPointAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdStaticPointAddress;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;

/// <summary>
/// {@link ITdStaticVariable} representation which may expand during data runtime.
/// </summary>
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable
{
	using System.Runtime.CompilerServices;

	public class TdExpandingStaticVariable : AbstractTdStaticVariable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TdExpandingStaticVariable(TdStaticPointAddress address, TdLocationComment locationComment) : base(address, locationComment)
		{
		}

		public override ValueRepresenterType VariableValueRepresenterType
		{
			get
			{
				return ValueRepresenterType.EXPANDING_VARIABLE;
			}
		}

		public override void replaceFormulaContents(IFormulaContent[] formulas)
		{
			//Intentionally left blank
		}

		public override IVariableRangeContents VariableRangeContents
		{
			get
			{
				return null;
			}
		}

		public override IVariableRangeParameters VariableRangeParameters
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Always returns false, so no other static variable counts as an identical definition of
		/// this one, whatever its name.
		/// </summary>
		public override bool IdenticalStaticVariableDefinition(ITdStaticVariable staticVariable)
		{
			/* There can be only one variable with this variable name so there cannot be 
			 * an identical variable with another name in the sheet.
			 * Unless we import an expanding variable from another sheet. */

			return false;
		}

		/// <summary>
		/// Builds the copy through duplicate() and then overwrites its name, so the copy keeps this
		/// variable's address and location comment.
		/// </summary>
		public override ITdStaticVariable duplicate(string newVariableName)
		{
			TdExpandingStaticVariable duplicateVariable = this.duplicate();
			duplicateVariable.variableName = newVariableName;
			return duplicateVariable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TdExpandingStaticVariable duplicate()
		{
			// The address goes through copy with the ABSOLUTE_AXIS context. The name is set
			// afterwards because the constructor leaves variableName at the base class's empty
			// string.
			TdExpandingStaticVariable duplicateVariable = new TdExpandingStaticVariable((TdStaticPointAddress)this.sheetPoint.Address.copy(TdPointAddressCopyContext.ABSOLUTE_AXIS), (TdLocationComment) LocationComment);
			duplicateVariable.variableName = this.variableName;
			return duplicateVariable;
		}

		public override AbstractTdRange VariableRange
		{
			get
			{
				// Each read creates a new range object that wraps this variable.
				return new TdExpandingStaticVariableRange(this);
			}
		}

		/// <summary>
		/// Shared factory that builds plain expanding variables from an address and a location
		/// comment.
		/// </summary>
		public static readonly AbstractTdStaticVariable.Factory FACTORY = new FactoryAnonymousInnerClass();

		private class FactoryAnonymousInnerClass : AbstractTdStaticVariable.Factory
		{
			public AbstractTdStaticVariable build(TdStaticPointAddress address, TdLocationComment locationComment)
			{
				return new TdExpandingStaticVariable(address, locationComment);
			}
		}

		/// <summary>
		/// Reads an expanding static variable.
		/// </summary>
		/// <param name="reader"> Xml Reader. </param>
		/// <param name="idNodeMap"> Bookmark-Reference mapping. </param>
		/// <returns> The read static variable, or null if no point address was found. </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TdExpandingStaticVariable deserialize(IDomReader reader, IDictionary<string, IDomNode> idNodeMap)
		{
			string variableName = "";

			TdLocationComment locationComment = null;

			//Fetching attributes here
			IXmlDocument doc = reader.getDataNode().ownerDocument;

			IXmlFragment fragment = doc.createFragment();
			// Children are read from a partial clone of the data node placed in a new fragment,
			// not from the data node itself.
			fragment.clonePartial(doc, reader.getDataNode(), true);

			IDomNodeList childNodes = ((IDomNode)fragment).childNodes;

			int length = childNodes.length();
			for (int i = 0; i < length; i++)
			{
				IDomNode currentNode = (IDomNode) childNodes.item(i);
				// Makes this child the reader's current node, so the following getString or
				// readXmlNode call acts on it.
				reader.ReadingDomNode = currentNode;
				switch (currentNode.NodeName)
				{
					// The case values match the element codes that serialize writes for the name
					// and for the location comment. Any other child goes to readXmlNode together
					// with the bookmark map.
					case 3217 :
						variableName = reader.getString("name");
						break;
					case 67 :
						locationComment = new TdLocationComment(reader.getString("name"));
						break;
					default :
						readXmlNode(reader, idNodeMap);
						break;
				}
			}
			// Read after the loop. When it yields null, no variable is built and the collected
			// name and comment are dropped.
			TdStaticPointAddress staticPointAddress = (TdStaticPointAddress) readPointAddressNode(reader);

			TdExpandingStaticVariable currentStaticVariable = null;
			if (staticPointAddress != null)
			{
				currentStaticVariable = new TdExpandingStaticVariable(staticPointAddress, locationComment);
				currentStaticVariable.variableName = variableName;
				// The identifier comes from the reader's current DOM node.
				currentStaticVariable.setIdentifier(reader.getDomNodeIdentifier());
			}

			return currentStaticVariable;
		}
	}

}
