/*
 * Holds a variable whose value is one object picked from a list of allowed objects, or no object
 * at all. Every way of changing the value goes through setObject, which accepts only null or a
 * member of that list and raises a change event only on a real change. These paths are DOM state,
 * string input, copying from another variable and the sample value. The chosen object is stored,
 * displayed and typed in by its name, which getObject(name) resolves against the same list.
 * checkValue reports a missing value through the message manager when the variable is mandatory.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.exceptions;
using java.lang;
using java.util;


namespace dramevel.ip.bi.@base.application.variables.samples
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.application.variables.IObjectVariable"
	})]
	public class ObjectVariable : Variable, IObjectVariable
	{
		// Message target for checkValue; only used when a mandatory variable has no selection.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IMessageManagerBase messageManager;

		// Backing list of allowed objects; setObject checks membership here, and getObject(name)
		// looks up names here.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IModifiableListBase values;

		// Read-only view handed out by getObjects, so callers can read the allowed objects but not
		// change them.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IModifiableListBase unmodifiable;

		// Current selection; null means nothing is chosen, which checkValue treats as missing for
		// mandatory variables.
		private IObject selected;

		public virtual IObject getObject()
		{
            return selected;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)85)]
		public virtual IObject getObject(string name)
		{
			
			// Resolves a name against the allowed list, so the result is one of this variable's
			// own objects.
			return (IObject)((IUnmodifiableList)values).get(name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			26,
			119,
			103,
			101,
			159,
			6
		})]
		public virtual void setObject(IObject value)
		{
			// Null is always accepted to clear the selection; any other value must already be in
			// the allowed list.
			if (value == null || ((List)values).contains((object)value))
			{
				// Assigning the same reference again does nothing, so listeners see no event for a
				// no-op.
				if (selected != value)
				{
					selected = value;
					raiseChanged();
				}
			}
			else
			{
				// The message names the rejected object; value is non-null here because null took
				// the first branch.
				throw new IllegalArgumentException(new StringBuilder().append("Value not in the value list: ").append(value.getName()).ToString());
			}
		}

		public virtual IUnmodifiableList getObjects()
		{
			return unmodifiable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			87,
			112,
			130
		})]
		public override bool isCompatible(IVariable variable)
		{
			// Only OBJECT variables qualify, and setValue relies on this check before copying.
			return variable.getVariableType() == VariableType.OBJECT;
		}

		public virtual IModifiableList getModifiableObjectList()
		{
			return values;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			16,
			127,
			12
		})]
		protected internal override void writeStateIntoDomContent(IDomWriter domWriter, long mode)
		{
			// Stores only the object's name, or "" when nothing is selected; readStateFromDom maps
			// the name back through the list.
			domWriter.addNodeAttribute("value", ((this.getObject() != null) ? this.getObject().getName() : ""));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			45,
			103,
			102,
			134,
			123,
			137
		})]
		public override string getDisplayString()
		{
			IObject selected = getObject();
			if (selected == null)
			{
				return "";
			}
			// A null or empty text falls back to the bare name, e.g. name "N1" gives "N1".
			if (selected.getText() == null || String.instancehelper_length(selected.getText()) == 0)
			{
				return selected.getName();
			}
			// With text, both are shown, e.g. text "North" and name "N1" give "North (N1)".
			return new StringBuilder().append(String.valueOf(selected.getText())).append(" (").append((string)selected.getName()).append(")").ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			57,
			112,
			162,
			108,
			130,
			114,
			136,
			108,
			103,
			130
		})]
		public override bool readStateFromDom(IDomReader domReader, bool defaultState)
		{
			// A missing attribute leaves the selection untouched and reports no change.
			if (!domReader.hasAttribute("value"))
			{
				return false;
			}
			string attributeString = domReader.getAttributeString("value");
			IObject @object = null;
			if (attributeString != null && String.instancehelper_length(attributeString) >= 0)
			{
				@object = getObject(attributeString);
			}
			// Returns true only if the object resolved from the name differs from the current
			// selection; setObject is called only then.
			if (getObject() != @object)
			{
				setObject(@object);
				return true;
			}
			return false;
		}

		public override bool supportsStringInput()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			81,
			107,
			134
		})]
		public override string getInputString()
		{
			// No selection yields an empty string, matching what writeStateIntoDomContent stores.
			if (getObject() == null)
			{
				return "";
			}
			return getObject().getName();
		}

		public override bool hasInputString()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			94,
			104,
			108,
			135
		})]
		public override bool setInputString(string @string)
		{
			// Whatever the lookup returns is selected, even before deciding whether the input was
			// valid.
			IObject @object = getObject(@string);
			if (getObject() != @object)
			{
				setObject(@object);
			}
			// A null lookup for a non-empty string means an unknown name, so false is returned; an
			// empty or null string counts as a deliberate clear.
			if (@object == null && @string != null && String.instancehelper_length(@string) != 0)
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			103,
			104
		})]
		public override bool validateInputString(string @string)
		{
			// Same acceptance rule as setInputString, but nothing is selected.
			IObject @object = getObject(@string);
			if (@object == null && @string != null && String.instancehelper_length(@string) != 0)
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			108,
			103,
			108,
			146
		})]
		protected internal virtual void applySampleValueInternal()
		{
			IUnmodifiableList objects = getObjects();
			// An empty list leaves the current selection unchanged; otherwise the first allowed
			// object is chosen.
			if (objects.size() > 0)
			{
				setObject((IObject)objects.get(0));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			116,
			108,
			107,
			141,
			107,
			108,
			102,
			103,
			101,
			178,
			101,
			149
		})]
		public override void setValue(IVariable referenceVariable)
		{

			if (isCompatible(referenceVariable))
			{
				// A processor variable is unwrapped first, so the object check below sees the
				// variable it wraps.
				if (referenceVariable is IProcessorVariable)
				{
					referenceVariable = ((IProcessorVariable)(object)referenceVariable).getVariable();
				}
				if (referenceVariable is IObjectVariable)
				{
					IObject referenceObject = ((IObjectVariable)(object)referenceVariable).getObject();

					if (referenceObject == null)
					{
						setObject(null);
					}
					else
					{
						// Copies by name rather than by reference, so the selection is this
						// variable's own list entry with the same name, not the other variable's
						// object.
						setObject(getObject(referenceObject.getName()));
					}
				}
			}
			else
			{
				// Any variable that fails isCompatible ends here with an
				// ApplicationProgramErrorException.
				ApplicationProgramErrorException.cvh();
				throw new ApplicationProgramErrorException("Incompatible Variables");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			96,
			99,
			118,
			102,
			159,
			100,
			130
		})]
		public override bool checkValue(bool noMessages)
		{
			// Only a mandatory variable with no selection fails; an optional empty one passes.
			if (isMandatory() && selected == null)
			{
				if (!noMessages)
				{

					((IMessageProducer)messageManager).addMessage(Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IApplication).TypeHandle), "MissingValueVariable", new string[]
					{
						(getText() == null || String.instancehelper_length(getText()) <= 0) ? getTechnicalName() : new StringBuilder().append(String.valueOf(getText())).append(" (").append(getTechnicalName()).append(")").ToString()
					});
				}
				// The message argument is "text (technical name)", or just the technical name when
				// the text is null or empty.
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(196)]
		public override ValueType getValueType()
		{
            // Reports a string type because the value is carried as the object's name in input and
            // DOM state.
            return ValueType.STRING;
        }
	}
}
