/*
 * Combines the attribute map inherited from AttributeBag with a parameter list, using the
 * attributes as a cache of resolved values. Reads check the attribute first, fall back to the
 * parameter of the same name, and store what they find, so later reads come from the cache. The
 * WithDefault variants cache the default too. The parameter list stays null until initialize or
 * initializeEmpty runs; values set before that are held in pendingParameters and merged in by
 * initialize. When the list is unmodifiable, each mutator copies it, edits the copy and marks the
 * result unmodifiable again.
 */
using System.Runtime.CompilerServices;
using java.lang;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.parameter.impl;
using dramevel.ip.bi.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.propertybag.impl
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.propertybag.IPropertyBag"
	})]
	public class PropertyBag : AttributeBag, IPropertyBag, IPropertyBagReader
	{
		// Null until initialized. getParameter, getParameterNames and the mutators dereference it
		// without an initialized() check, so they need initialize or initializeEmpty to have run
		// first.
		private IParameterList parameters;

		// Buffer for setParameterValue calls made before initialization; initialize consumes it
		// and resets it to null.
		private IParameterList pendingParameters;

		public virtual bool initialized()
		{
			return this.parameters != null;
		}

		[LineNumberTable(new byte[]
		{
			60,
			104,
			102,
			136,
			102,
			174
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getValue(string name)
		{
			// Example: with parameter "mode" = "fast" and no attribute, the first call caches
			// "fast" and returns it. Later setParameter calls do not touch attributes, so that
			// name keeps returning "fast" until the attribute is removed or cleared.
			string value = this.getAttributeString(name);
			if (value == null)
			{
				IParameter parameter = this.getParameter(name);
				if (parameter != null)
				{
					value = this.setAttribute(name, parameter.getValue());
				}
			}
			return value;
		}

		[LineNumberTable(new byte[]
		{
			72,
			104,
			107,
			136,
			102,
			238,
			69
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private TriStateBool getValueBoolean(string str)
		{
			// DEFAULT here means no usable cached value, which triggers the parameter lookup.
			// setAttribute(bool) then caches TRUE or FALSE.
			TriStateBool triStateBool = this.getAttributeBool(str);
			if (triStateBool == TriStateBool.DEFAULT)
			{
				IParameter parameter = this.getParameter(str);
				if (parameter != null)
				{
					triStateBool = this.setAttribute(str, parameter.getBooleanValue());
				}
			}
			return triStateBool;
		}

		[LineNumberTable(new byte[]
		{
			86,
			104,
			102,
			136,
			102,
			174
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private Integer getValueInt(string str)
		{
			Integer integer = this.getAttributeInt(str);
			// Any stored Integer counts as cached, whatever its value; only a missing or
			// non-Integer entry leads to the parameter.
			if (object.ReferenceEquals(integer, null))
			{
				IParameter parameter = this.getParameter(str);
				if (parameter != null)
				{
					integer = this.setAttribute(str, parameter.getIntValue());
				}
			}
			return integer;
		}

		[LineNumberTable(new byte[]
		{
			98,
			113,
			143
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IParameter getParameter(string name)
		{
			IParameter result;
			if (this.parameters.exists(name))
			{
				result = this.parameters.getParameter(name);
			}
			else
			{
				result = null;
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			124,
			98,
			112,
			113,
			130,
			118,
			146,
			108,
			102,
			134
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setParameter(IParameter parameter)
		{
			// A parameter with the same name is removed before set, so the list holds one entry
			// per name. Frozen state is restored afterward, because setUnmodifiable replaces
			// parameters with the list it returns.
			int wasUnmodifiable = 0;
			if (this.parameters.isUnmodifiable())
			{
				this.parameters = this.parameters.copy();
				wasUnmodifiable = 1;
			}
			if (this.parameters.exists(parameter.getName()))
			{
				this.parameters.remove(parameter.getName());
			}
			this.parameters.set(parameter);
			if (wasUnmodifiable != 0)
			{
				this.setUnmodifiable();
			}
		}

		[LineNumberTable(new byte[]
		{
			160,
			105,
			113
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setUnmodifiable()
		{
			this.parameters = this.parameters.setUnmodifiable();
		}

		[LineNumberTable(10), MethodImpl(MethodImplOptions.NoInlining)]
		public PropertyBag()
		{
		}

		public virtual IParameterList getParameters()
		{
			return this.parameters;
		}

		[LineNumberTable(new byte[]
		{
			159,
			168,
			107,
			107,
			171,
			113,
			114,
			101,
			142,
			101,
			140,
			108,
			109,
			101,
			169,
			140
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setParameterValue(string parameterName, string parameterValue)
		{
			// Before initialization, changes go to the pending list, which is created lazily. An
			// existing pending entry is updated in place, so repeated calls keep one entry per
			// name.
			if (!this.initialized())
			{
				if (this.pendingParameters == null)
				{
					this.pendingParameters = ParameterFactory.createParameterList();
				}
				if (this.pendingParameters.exists(parameterName))
				{
					this.pendingParameters.getParameter(parameterName).setValue(parameterValue);
				}
				else
				{
					this.pendingParameters.set(parameterName, parameterValue);
				}
			}
			else
			{
				// After initialization, the list is copied and the result is always marked
				// unmodifiable, even if it was modifiable before this call.
				IParameterList parameterList = this.parameters.copy();
				if (parameterList.exists(parameterName))
				{
					parameterList.getParameter(parameterName).setValue(parameterValue);
				}
				else
				{
					parameterList.set(parameterName, parameterValue);
				}
				this.parameters = parameterList.setUnmodifiable();
			}
		}

		[LineNumberTable(new byte[]
		{
			1,
			107
		}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void initializeEmpty()
		{
			this.parameters = ParameterFactory.createParameterList();
		}

		[LineNumberTable(new byte[]
		{
			7,
			107,
			161,
			102,
			161,
			136,
			107,
			140,
			167,
			108
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void initialize(IParameterList parameterList)
		{
			// Only the first call with a non-null list takes effect. Later calls are ignored, and
			// a null list leaves the bag uninitialized with its pending values kept.
			if (this.parameters != null)
			{
				return;
			}
			if (parameterList == null)
			{
				return;
			}
			parameterList = parameterList.copy();
			if (this.pendingParameters != null)
			{
				// Pending values are applied on top of the copy through modify and then dropped,
				// so they are merged only once.
				parameterList.modify(this.pendingParameters);
				this.pendingParameters = null;
			}
			this.parameters = parameterList.setUnmodifiable();
		}

		[LineNumberTable(new byte[]
		{
			28,
			136,
			102,
			137
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getValueWithDefault(string name, string defaultValue)
		{
			string value = this.getValue(name);
			if (value == null)
			{
				// The default is cached like a found value, so a later call with a different
				// default still returns the first one. A null default is not stored, and null is
				// returned.
				value = this.setAttribute(name, defaultValue);
			}
			return value;
		}

		[LineNumberTable(new byte[]
		{
			159,
			120,
			67,
			136,
			107,
			169
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool getValueBooleanWithDefault(string name, bool defaultValue)
		{
			TriStateBool triStateBool = this.getValueBoolean(name);
			if (triStateBool == TriStateBool.DEFAULT)
			{
				// Same caching as the string variant: the default becomes a stored TRUE or FALSE
				// and wins on later calls.
				triStateBool = this.setAttribute(name, defaultValue);
			}
			return triStateBool.getBoolean();
		}

		[LineNumberTable(new byte[]
		{
			49,
			136,
			102,
			169
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getValueIntWithDefault(string name, int defaultValue)
		{
			Integer integer = this.getValueInt(name);
			if (object.ReferenceEquals(integer, null))
			{
				integer = this.setAttribute(name, defaultValue);
			}
			return integer.intValue();
		}

		[LineNumberTable(new byte[]
		{
			106,
			104,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IParameter setParameter(string name, string value)
		{
			Parameter parameter = new Parameter(name, value);
			this.setParameter(parameter);
			return parameter;
		}

		[LineNumberTable(new byte[]
		{
			159,
			102,
			131,
			104,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IParameter setParameter(string name, bool value)
		{
			Parameter parameter = new Parameter(name, value);
			this.setParameter(parameter);
			return parameter;
		}

		[LineNumberTable(new byte[]
		{
			118,
			104,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IParameter setParameter(string name, int value)
		{
			Parameter parameter = new Parameter(name, value);
			this.setParameter(parameter);
			return parameter;
		}

		[LineNumberTable(new byte[]
		{
			160,
			75,
			98,
			112,
			113,
			130,
			108,
			102,
			134
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void modifyParameters(IParameterList parameterList)
		{
			int wasUnmodifiable = 0;
			if (this.parameters.isUnmodifiable())
			{
				this.parameters = this.parameters.copy();
				wasUnmodifiable = 1;
			}
			this.parameters.modify(parameterList);
			if (wasUnmodifiable != 0)
			{
				this.setUnmodifiable();
			}
		}

		[LineNumberTable(new byte[]
		{
			160,
			87,
			98,
			112,
			113,
			130,
			109,
			102,
			134
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IParameter removeParameter(string name)
		{
			int wasUnmodifiable = 0;
			if (this.parameters.isUnmodifiable())
			{
				this.parameters = this.parameters.copy();
				wasUnmodifiable = 1;
			}
			IParameter result = this.parameters.remove(name);
			if (wasUnmodifiable != 0)
			{
				this.setUnmodifiable();
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			160,
			100,
			113
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void canonicalizeParameters()
		{
			// Replaces the list with whatever canonicalize returns, with no copy-and-refreeze step
			// like the mutators use.
			this.parameters = this.parameters.canonicalize();
		}

		[LineNumberTable(223), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string[] getParameterNames()
		{
			return this.parameters.getNames();
		}

		[LineNumberTable(new byte[]
		{
			160,
			113,
			107,
			130
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool existsParameter(string name)
		{
			// The initialized() check makes this return false instead of dereferencing a null
			// list.
			return this.initialized() && this.parameters.exists(name);
		}

		[LineNumberTable(new byte[]
		{
			160,
			120,
			107,
			130
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool existsAnyParameter(string name)
		{
			return this.initialized() && this.parameters.existsAny(name);
		}

		[LineNumberTable(new byte[]
		{
			160,
			128,
			136,
			107,
			180
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool getParameterValueBoolean(string name)
		{
			TriStateBool triStateBool = this.getValueBoolean(name);
			if (triStateBool == TriStateBool.DEFAULT)
			{
				// Reached when neither an attribute nor a parameter with that name exists.
				// Whatever parameters.getBooleanValue gives for the name is then cached as an
				// attribute.
				triStateBool = this.setAttribute(name, this.parameters.getBooleanValue(name));
			}
			return triStateBool.getBoolean();
		}

		[LineNumberTable(new byte[]
		{
			160,
			140,
			136,
			102,
			180
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getParameterValueInt(string name)
		{
			Integer integer = this.getValueInt(name);
			if (object.ReferenceEquals(integer, null))
			{
				// Reached when no cached Integer and no parameter exist. The list's getIntValue
				// result is boxed, cached and unboxed for the return.
				integer = this.setAttribute(name, this.parameters.getIntValue(name));
			}
			return integer.intValue();
		}

		[LineNumberTable(new byte[]
		{
			160,
			151,
			102
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void clear()
		{
			// Empties only the attribute cache; the parameter list and pending values stay, so
			// later reads repopulate from parameters.
			base.clear();
		}
	}
}
