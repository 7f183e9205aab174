/*
 * Gives poly provider members a shared implementation on top of a wrapped IMokuMemberValue. The
 * name is the value's key, texts and other presentations are read from the value, and the typed
 * getters parse the name. Subclasses supply the dimension, the info object through
 * __n39dcf82789b5465d2b75d667, the key type and the member type. The dimension also serves as the
 * poly info object and decides the default text presentation. Equality and hashing combine the
 * info object, the member value or name, and the key type.
 */
#pragma warning disable 109

#pragma warning restore 109
namespace dramevel.ip.bi.bics.poly.provider.obj.member
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember" })]
	public abstract class AbstractMokuMember : dramevel.ip.bi.bics.poly.provider.obj.member.value.AbstractMokuMemberValueDummy, IMokuMember, dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMemberRs, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, dramevel.ip.bi.bics.poly.api.query.member.IPolyMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport
	{
		// Set once in the constructor. getName, getText, getValue and getDisplayKey dereference
		// it, so a null value makes them throw NullReferenceException, while equals tolerates
		// null.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]		private dramevel.ip.bi.bics.poly.provider.obj.member.value.IMokuMemberValue memberValue;
		
		/// <summary>
		/// <para>Returns the {@link IMokuDimension object} the {@link IMokuMember} belongs to.</para>
		/// </summary>
		/// <returns>
		/// <para>The dimension</para>
		/// </returns>
		protected internal abstract dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension getDimension();
		
		// Subclasses return their info object here. getValueType, hashCode and equals all call it,
		// and the explicit getInfoObject implementation returns its result.
		[global::IKVM.Attributes.HideFromReflection]		public abstract dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject __n39dcf82789b5465d2b75d667();

		// Bridge for getInfoObject, which subclasses narrow to their own info object type.
		dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase.getInfoObject()
		{
			return __n39dcf82789b5465d2b75d667();
		}
		
		/// <summary>
		/// <para>Gets the member key type.</para>
		/// </summary>
		[global::IKVM.Attributes.HideFromReflection]		public abstract dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType getKeyType();
		
		/// <summary>
		/// <para>Gets the member type.</para>
		/// </summary>
		[global::IKVM.Attributes.HideFromReflection]		public abstract dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType();
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(36)]
		public virtual string getName()
		{
			// The name is the member value's key, so the parsing getters, hashCode and display key
			// conversion all depend on it.
			return memberValue.getKey();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 2, 108, 113, 113, 101, 114, 102, 177 })]
		public virtual string getText()
		{
			// Text lookup falls back in three steps: the dimension's default text presentation,
			// then the TEXT presentation, then the name. For example, if both lookups return null
			// for a member keyed "DE", the text is "DE".
			dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType defaultPresentation = getDimension().getDefaultTextPresentationType();
			string memberText;
			// A null default, or TEXT itself, goes straight to the TEXT presentation, so TEXT is
			// never read twice.
			if (defaultPresentation == null || object.ReferenceEquals(defaultPresentation, dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.TEXT))
			{
				memberText = memberValue.getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
			}
			else
			{
				memberText = memberValue.getValue(defaultPresentation.getBicsPresentation());
				if (memberText == null)
				{
					memberText = memberValue.getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
				}
			}
			return memberText != null ? memberText : getName();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 64, 107, 147 })]
		private dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			// Hierarchy nodes take the value type from their node type rather than from the info
			// object, so node members and ordinary members of the same info object can convert
			// differently.
			if (this is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode)
			{
				return ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode)this).getNodeType().getMemberValueType();
			}
			else
			{
				return __n39dcf82789b5465d2b75d667().getMemberValueType();
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 56, 127, 6, 159, 0 })]
		public virtual string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType)
		{
			// The display key is derived from the value type and the name only when the query
			// view's static capabilities say it does not provide its own. Otherwise, and for every
			// other presentation, the stored value is returned, and presentationType is not used.
			if (object.ReferenceEquals(presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY) && !getPolyInfoObject().getQueryView().getStaticCapabilities().providesOwnDisplayKey())
			{
				return dramevel.ip.bi.bics.poly.provider.util.MokuValueConverter.INSTANCE.getDisplayKey(getPolyInfoObject(), getValueType(), getName());
			}
			return memberValue.getValue(presentation);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(23)]
		public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension getPolyInfoObject()
		{
			// A subclass that overrides this also changes what the explicit IPolyMember
			// implementation returns, because that implementation goes through
			// __nbd289438a8db7efa1be1cec8.
			return getDimension();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 168, 104, 103 })]
		public AbstractMokuMember(dramevel.ip.bi.bics.poly.provider.obj.member.value.IMokuMemberValue memberValue)
		{
			AbstractMokuMember _this = this;
			this.memberValue = memberValue;
		}
		
		/// <summary>
		/// <para>The MemberValue is internal implementation, should not be used by client.</para>
		/// </summary>
		/// <returns>
		/// <para>the member value, could return null if MemberValue have been set to null.</para>
		/// </returns>
		public virtual dramevel.ip.bi.bics.poly.provider.obj.member.value.IMokuMemberValue getMemberValue()
		{
			return memberValue;
		}
		
		/// <summary>
		/// <para>Returns {@code true} in case that this member has another representation.</para>
		/// </summary>
		public virtual bool hasAlternativeName()
		{
			// Defaults to false, and getAlternativeName defaults to null; subclasses with an
			// alternative name override both.
			return false;
		}
		
		/// <summary>
		/// <para>Returns the alternative name of this member if it has one.</para>
		/// </summary>
		public virtual string getAlternativeName()
		{
			return null;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(66)]
		public virtual string getDisplayKey()
		{
			// Reads the stored display key directly, unlike getValue(DISPLAY_KEY), which may
			// derive it through MokuValueConverter.
			return memberValue.getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(71)]
		[global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]		public override string ToString()
		{
			// Printing a member shows its resolved text, which may differ from its name.
			return getText();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(76)]
		public override int getInt()
		{
			// The numeric getters parse the name, so a name such as "0042" gives 42, while a
			// non-numeric name throws NumberFormatException.
			return java.lang.Integer.parseInt(getName());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(81)]
		public override long getLong()
		{
			return java.lang.Long.parseLong(getName());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(86)]
		public override double getDouble()
		{
			return java.lang.Double.parseDouble(getName());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(91)]
		public override java.util.Date getDate()
		{
			// The value type decides how MokuValueConverter reads the name as a date.
			return dramevel.ip.bi.bics.poly.provider.util.MokuValueConverter.INSTANCE.getDate(getValueType(), getName());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(96)]
		public override long getTimeSpan()
		{
			// Returns the converted date as milliseconds since the epoch, through Date.getTime.
			return dramevel.ip.bi.bics.poly.provider.util.MokuValueConverter.INSTANCE.getDate(getValueType(), getName()).getTime();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(101)]
		public virtual string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			// Passing a null presentation type has no effect, because the two-argument overload
			// does not read it.
			return getValue(presentation, (dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType)null);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 73, 98, 127, 3, 127, 3, 127, 3 })]
		public override int hashCode()
		{
			// Uses the 31-multiplier scheme with null parts counted as 0. When all three parts are
			// null the result is 29791 (31*1 = 31, 31*31 = 961, 961*31 = 29791). It hashes the
			// name, whereas equals compares the whole member value.
			int prime = 31;
			int result = 1;
			result = prime * result + (__n39dcf82789b5465d2b75d667() == null ? 0 : __n39dcf82789b5465d2b75d667().GetHashCode());
			result = prime * result + (getName() == null ? 0 : getName().GetHashCode());
			result = prime * result + (getKeyType() == null ? 0 : getKeyType().GetHashCode());
			return result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 82, 103, 130, 113, 130, 103, 107, 107, 130, 118, 130, 107, 107, 130, 118, 130, 118, 130 })]
		public override bool equals(object obj)
		{
			// Any AbstractMokuMember subclass may equal another subclass, because only the base
			// type is checked, not the exact runtime type.
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			if (obj == null || !(obj is AbstractMokuMember))
			{
				return false;
			}
			AbstractMokuMember other = (AbstractMokuMember)obj;
			// Two null info objects count as equal; a non-null one is compared with Equals.
			if (__n39dcf82789b5465d2b75d667() == null)
			{
				if (other.__n39dcf82789b5465d2b75d667() != null)
				{
					return false;
				}
			}
			else if (!__n39dcf82789b5465d2b75d667().Equals(other.__n39dcf82789b5465d2b75d667()))
			{
				return false;
			}
			if (memberValue == null)
			{
				if (other.memberValue != null)
				{
					return false;
				}
			}
			else if (!memberValue.Equals(other.memberValue))
			{
				return false;
			}
			// A null key type on this member makes this call throw NullReferenceException.
			if (!getKeyType().Equals(other.getKeyType()))
			{
				return false;
			}
			return true;
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.NameSig("getPolyInfoObject", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject;")]		public virtual dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject __nbd289438a8db7efa1be1cec8()
		{
			// Returns the dimension typed as IPolyInfoObject; the explicit
			// IPolyMember.getPolyInfoObject below delegates here.
			return getPolyInfoObject();
		}
		
		[global::IKVM.Attributes.HideFromJava()]		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject dramevel.ip.bi.bics.poly.api.query.member.IPolyMember.getPolyInfoObject()
		{
			return __nbd289438a8db7efa1be1cec8();
		}
	}
}
