using System;
using System.Text;


using XmlParseException = dramevel.ip.bi.@base.exceptions.XmlParseException;
using Attribute = dramevel.ip.bi.@base.service.xml.@base.Attribute;
using IXmlDocument = dramevel.ip.bi.@base.service.xml.@base.IXmlDocument;
using IXmlElement = dramevel.ip.bi.@base.service.xml.@base.IXmlElement;
using IXmlFragment = dramevel.ip.bi.@base.service.xml.@base.IXmlFragment;
using IXmlNode = dramevel.ip.bi.@base.service.xml.@base.IXmlNode;
using IXmlWritable = dramevel.ip.bi.@base.service.xml.@base.IXmlWritable;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text;
using TdVariableRangeCopyBehaviour = dramevel.ip.bi.bicsmodules.tabledesign.@internal.variable.range.copy.TdVariableRangeCopyBehaviour;
using ITdString = dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.traits.@string.ITdString;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;



/// <summary>
/// Abstract class for all types of td static variables except the regular ranges.
/// </summary>
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable
{
    using System.Runtime.CompilerServices;

	/// <summary>
	/// Registers itself with the sheet's static variable representer in initOnSheet and unregisters
	/// in removeFromSheetPoint, so both calls must stay paired.
	/// </summary>
	public abstract class AbstractTdStaticVariable : AbstractTdPointObject, ITdStaticVariable
	{
		/// <summary>
		/// Variable name xml attribute name.
		/// </summary>
		public const string VARIABLE_NAME = "name";

		/// <summary>
		/// Starts as an empty string; subclasses and deserialization assign the real name directly
		/// to this field.
		/// </summary>
		protected internal string variableName = "";

		protected internal AbstractTdStaticVariable(TdStaticPointAddress address, TdLocationComment locationComment) : base(address, locationComment)
		{
		}

		/// <summary>
		/// initOnSheet is execute after it is registered into the sheet, provide chance for td-objects to resolve.
		/// into the static variable representer. 
		/// </summary>
		public override void initOnSheet()
		{
			base.initOnSheet();
			// The representer found for the static variable prefix type must be a
			// StaticVariableRepresenter, otherwise this cast throws.
			StaticVariableRepresenter representer = (StaticVariableRepresenter) this.Sheet.ValueRepresenterSet.getRepresenter(StaticVariableRepresenter.PrefixType);
			representer.registerStaticVariable(this);
		}

		public virtual string VariableName
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return variableName;
			}
		}

		public virtual string VariableDisplayName
		{
			get
			{
				return VariableName;
			}
		}

		/// <summary>
		/// Subclasses that hold typed values override this; the base always reports the default
		/// type.
		/// </summary>
		public virtual ValueType ValueType
		{
			get
			{
				return ValueType.Default;
			}
		}

		/// <summary>
		/// The base always returns null, so serialize writes a location comment element only when a
		/// subclass overrides this.
		/// </summary>
		public virtual ITdString LocationComment
		{
			get
			{
				return null;
			}
		}

		public virtual void removeFromSheetPoint()
		{
			// Unregisters before the base removal so the representer drops the variable while the
			// sheet point is still attached.
			StaticVariableRepresenter representer = (StaticVariableRepresenter) this.Sheet.ValueRepresenterSet.getRepresenter(StaticVariableRepresenter.PrefixType);
			representer.unregisterStaticVariable(this);
			base.removeFromSheetPoint();
		}

		/// <summary>
		/// Return formula compiler compatible static variable.
		/// </summary>
		/// <param name="compilerSheetName"> Compiler sheet name. </param>
		/// <returns> formula compiler compatible static variable. </returns>
		public virtual FormulaCompilerStaticVariable getStaticVariableForFormulaCompiler(string compilerSheetName)
		{
			// Uses the raw field, so the compiler variable carries exactly the stored name, even
			// if it is empty.
			return new FormulaCompilerStaticVariable(compilerSheetName, this.variableName);
		}

		/// 
		/// <summary>
		/// {@inheritDoc} 
		/// </summary>
		public override bool Valid
		{
			get
			{
				// A name that fails the cell reference name check makes the object invalid before
				// any base validity is considered.
				if (CellReferenceValidator.checkNameValidity(this.variableName) == false)
				{
					return false;
				}

				return base.Valid;
			}
		}

		/// 
		/// <summary>
		/// {@inheritDoc} 
		/// </summary>
		public override bool hasAdditionalMessages()
		{
			// Check for name validity.
			if (CellReferenceValidator.checkNameValidity(this.variableName) == false)
			{
				return true;
			}

			return base.hasAdditionalMessages();
		}

		/// 
		/// <summary>
		/// {@inheritDoc} 
		/// </summary>
		public override void addAdditionalMessages(ITdValidationMessageStore messageStore)
		{
			// Creates error message for additional variable message.
			if (CellReferenceValidator.checkNameValidity(this.variableName) == false)
			{
				// The message shows the reference as the name followed by '#', for example a name
				// of Sales is reported as Sales#.
				string variableReference = variableName + "#";
				ITdValidationMessage messages = new TdVariableMessage(TdVariableMessage.VariableMessageType.INCORRECT_VARIABLE_REFERENCE, variableReference, sheetPoint.AddressString);
				messageStore.addMessage(messages);
			}

			base.addAdditionalMessages(messageStore);
		}

		/// 
		/// <summary>
		/// {@inheritDoc} 
		/// </summary>
		public override void serialize(IXmlWritable objectNode)
		{
			// Writes the name element, the optional location comment, the sheet point and then the
			// subclass properties, all into one fragment that is appended to the node only at the
			// end.
			StringBuilder stringBuilder;
			IXmlDocument doc = objectNode.OwnerDocument;
			IXmlFragment fragment = doc.createFragment();

			//serializes the name
			IXmlElement xmlElementName = doc.createElement(3217);
			xmlElementName.setAttribute(3241, VariableName);
			fragment.appendChild(xmlElementName);

			stringBuilder = new StringBuilder();
			stringBuilder.Append("VariableName :").Append(VariableName).Append('~');
			// Adds a readable comment next to the name element in the written document; it holds
			// the name ended by '~'.
			doc.addComment(xmlElementName, stringBuilder.ToString());

			//serializes the location comments.
			ITdString locationComment = LocationComment;
			if (locationComment != null)
			{
				IXmlElement xmlElementLocationComment = doc.createElement(67);
				xmlElementLocationComment.setAttribute(3241,locationComment.DisplayName);

				stringBuilder = new StringBuilder();
				stringBuilder.Append(", LocationComment:").Append(locationComment.DisplayName).Append('~');
				doc.addComment(xmlElementLocationComment, stringBuilder.ToString());
				fragment.appendChild(xmlElementLocationComment);
			}

			//serializes the sheet point
			addSheetPoint(fragment);

			//serializes the range type particular properties
			serializationLogic(fragment);

			objectNode.appendChild(fragment);
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public override TdVariableRangeCopyBehaviour VariableRangeCopyBehaviour
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Implements <seealso cref="AbstractTdPointObject#getFormulaContents"/>
		/// <para>
		/// By default static variable has no formulas.
		/// </para>
		/// </summary>
		public override IFormulaContent[] FormulaContents
		{
			get
			{
				// Returns the shared empty formula array, so callers get no formulas and must not
				// modify the returned array.
				return AbstractTdFormulaContainer.NO_FORMULAS;
			}
		}

		public override bool FormulaParsed
		{
			set
			{
                //Intentionally left blank because this method is irrelevant for this class 
            }
		}

		public virtual void replaceFormulaContents(IFormulaContent[] formulas)
		{
			// Intentionally left blank because this method is irrelevant for this class
		}

		/// <summary>
		/// Factory for creating TdStaticVariable objects.
		/// </summary>
		public interface Factory
		{
			/// <summary>
			/// Creates a TdStaticVariable with the given arguments.
			/// </summary>
			/// <param name="address"> Static variable start address. </param>
			/// <param name="location_comment"> Static variable location comment. </param>
			/// <returns> An instance of AbstractTdStaticVariable. </returns>
			AbstractTdStaticVariable build(TdStaticPointAddress address, TdLocationComment location_comment);
		}
	}

}
