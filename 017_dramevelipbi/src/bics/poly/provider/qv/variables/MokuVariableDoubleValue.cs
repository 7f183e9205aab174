/*
 * Holds a nullable double-valued query variable whose value is null while unassigned. setValue,
 * setNullValue and update all go through setValueInternal, which stores the value and then raises
 * a value-change event. The constructors and newDeepCopy assign the field directly instead.
 * Equality and hashing add the value on top of the base class's. Type queries report DOUBLE, and
 * the stored sub type is mapped to the application-level sub type on request.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.bics.poly.api.query.variable;
using dramevel.ip.bi.bics.poly.api.types;
using IKVM.Attributes;
using Exception = System.Exception;
using IndexOutOfRangeException = System.IndexOutOfRangeException;
using StringBuilder = System.Text.StringBuilder;
using Thread = System.Threading.Thread;

namespace dramevel.ip.bi.bics.poly.provider.qv.variables
{
	[Implements(new string[] { "dramevel.ip.bi.base.application.variables.IDoubleVariable", "dramevel.ip.bi.bics.poly.api.query.variable.IPolyVariableSimpleValue" })]
	public class MokuVariableDoubleValue : dramevel.ip.bi.bics.poly.provider.qv.variables.AbstractMokuVariable, dramevel.ip.bi.@base.application.variables.IDoubleVariable, dramevel.ip.bi.@base.application.variables.IVariable, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.bics.poly.api.query.variable.IPolyVariableSimpleValue, dramevel.ip.bi.bics.poly.api.query.variable.IPolyVariable, dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable
	{
		// Null means no value is assigned; isEmpty, hasNullValue and hasNoAssignedValue all test
		// this same null state.
		private java.lang.Double value = null;
	
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.api.types.PolyVariableSubType subType;
	
		[LineNumberTable(new byte[]
		{
			159, 170, 233, 53, 231, 76, 108, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public MokuVariableDoubleValue(dramevel.ip.bi.bics.poly.provider.qv.variables.MokuVariableDoubleValue variable, dramevel.ip.bi.bics.poly.api.types.PolyVariableSubType subType) : base(variable)
		{
			this.value = null;
			// Takes the source's value reference; java.lang.Double is immutable, so later changes
			// to one variable replace its own reference and leave the other's value alone.
			this.value = variable.value;
			this.subType = subType;
		}
	
		/// <summary>
		/// Creates the variable with defaultValue as its assigned value; a null default leaves the
		/// variable without a value. The value type is always DOUBLE (see getValueType), so the
		/// passed value type is not kept.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuVariableDoubleValue(dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryViewServiceWithVariables service, string id, string text, dramevel.ip.bi.bics.poly.provider.type.MokuValueType valueType, bool isMandatory, bool isInputEnabled, int processingPriority, int displayPosition, java.lang.Double defaultValue, dramevel.ip.bi.bics.poly.api.types.PolyVariableSubType subType, string prerequisiteVariable) : base(service, id, text, isMandatory, isInputEnabled, processingPriority, displayPosition, prerequisiteVariable)
		{
			this.value = defaultValue;
			this.subType = subType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setValue(double value)
		{
			// Boxes the primitive, so this path never stores null; clearing goes through
			// setNullValue or update.
			this.setValueInternal(java.lang.Double.valueOf(value));
		}

		[LineNumberTable(new byte[]
		{
			159, 191, 103, 107
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private void setValueInternal(java.lang.Double newValue)
		{
			// Stored before the event is raised, so listeners that read the variable see the new
			// value. The event fires on every call, even when the value is unchanged or null.
			this.value = newValue;
			this.raiseEvent(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_VALUE_CHANGE);
		}
	
		 public virtual java.lang.Double getAssignedValue()
		{
			return this.value;
		}
	
		[LineNumberTable(35), MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.@base.application.variables.VariableSubType getVariableSubType()
		{
			// The stored poly sub type is wrapped by from and translated to the application's
			// VariableSubType each time this is called.
			return dramevel.ip.bi.bics.poly.provider.type.MokuVariableSubType.@from(this.subType).getBicsSubType();
		}
	
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("newDeepCopy", "()Ldramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariable;")]
		public override dramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariable __nda336626742e23692452c326()
		{
			// Forwards, so calls made through the IMokuVariable-typed member reach newDeepCopy and
			// return the same kind of copy.
			return this.newDeepCopy();
		}

		[LineNumberTable(40), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariable newDeepCopy()
		{
			// The copy gets this variable's value and sub type, while the inherited state is
			// passed to the base copy constructor.
			return new dramevel.ip.bi.bics.poly.provider.qv.variables.MokuVariableDoubleValue(this, this.subType);
		}
	
		[LineNumberTable(new byte[]
		{
			159, 187, 113
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void update(dramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariable updatedVar)
		{
			// updatedVar must be a MokuVariableDoubleValue, otherwise the cast throws. Its value,
			// null included, is taken over and the change event is raised.
			this.setValueInternal(((dramevel.ip.bi.bics.poly.provider.qv.variables.MokuVariableDoubleValue)updatedVar).value);
		}
	
		public override bool supportsValueHelp()
		{
			return false;
		}
	
		[LineNumberTable(60), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool hasNoAssignedValue()
		{
			if (this.getAssignedValue() == null)
			{
				return true;
			}
			return false;
		}

		[LineNumberTable(new byte[]
		{
			159, 126, 99, 108, 130
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool checkValue(bool noMessages)
		{
			// Validity is only the mandatory check, so any numeric value passes. noMessages is
			// passed on unchanged.
			bool hasMandatoryValue = this.checkMandatoryValue(noMessages);
			if (!hasMandatoryValue)
			{
				return false;
			}
			return true;
		}
	
		[LineNumberTable(73), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getValue()
		{
			// Unboxes the field, so this throws when no value is assigned; callers should check
			// hasNullValue first.
			return this.value.doubleValue();
		}
	
		 public virtual int getDecimalPlaces()
		{
			return -1;
		}
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			43, 103
		})]
		public virtual void setNullValue()
		{
			// Clears through the same path as setValue, so listeners also get a change event when
			// the value is removed.
			this.setValueInternal(null);
		}
	
		 public virtual bool hasNullValue()
		{
			if (this.value == null)
			{
				return true;
			}
			return false;
		}
	
		 public override bool isEmpty()
		{
			if (this.value == null)
			{
				return true;
			}
			return false;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(108)]
		public override dramevel.ip.bi.@base.application.variables.VariableType getVariableType()
		{
			return dramevel.ip.bi.@base.application.variables.VariableType.DOUBLE;
		}
	
		[LineNumberTable(113), MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			return dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE;
		}

		[LineNumberTable(new byte[]
		{
			69, 103, 127, 3
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int hash = base.hashCode();
			// Example: a base hash of 7 with no value gives 31 * 7 + 0 = 217; when a value is set,
			// its hash replaces the 0. This keeps hashCode in line with equals, which also
			// compares the value after the base fields.
			hash = 31 * hash + ((this.value != null) ? this.value.GetHashCode() : 0);
			return hash;
		}
	
		[LineNumberTable(new byte[]
		{
			76, 103, 130, 108, 
			130, 107, 130, 103, 
			107, 107, 162, 118, 
			130
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			// Base fields must match first; an object of another type is then rejected by the type
			// test below.
			if (!base.equals(obj))
			{
				return false;
			}
			if (!(obj is MokuVariableDoubleValue))
			{
				return false;
			}
			MokuVariableDoubleValue mokuVariableDoubleValue = (MokuVariableDoubleValue)obj;
			// Two variables without a value count as equal here, but a null value against a
			// non-null value does not.
			if (this.value == null)
			{
				if (mokuVariableDoubleValue.value != null)
				{
					return false;
				}
			}
			else if (!this.value.Equals(mokuVariableDoubleValue.value))
			{
				return false;
			}
			return true;
		}

		// Accepts and ignores the state string, and the value is left unchanged.
		public override void updateState(string value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getAssignedValue", "()Ljava.lang.Object;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public virtual object __n384cfd5074e3d1bb5f4d8b16()
		{
			return this.getAssignedValue();
		}
	
		// Interface callers get the boxed Double, or null when no value is assigned, through the
		// object-returning forwarder.
		[HideFromJava]
		object dramevel.ip.bi.bics.poly.api.query.variable.IPolyVariableSimpleValue.getAssignedValue()
		{
			return this.__n384cfd5074e3d1bb5f4d8b16();
		}
	}
}
