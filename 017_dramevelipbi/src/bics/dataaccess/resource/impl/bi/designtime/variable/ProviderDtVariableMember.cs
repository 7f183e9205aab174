/*
 * Design-time member that stands for a query variable of an info object. The constructor resolves
 * the variable once, by name, from the info object's query, and later calls read the name and text
 * from that variable. The member reports the variable-member type and has no value and no
 * alternative name. Each of the typed-value accessors for date, time span, double and int throws
 * UnsupportedOperationException.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.variable
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariableMember" })]
	public class ProviderDtVariableMember : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariableMember, dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject

	{
		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<*>;")]
		private ProviderDtInfoObject infoObject;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable variable;

		[LineNumberTable(new byte[] { 159, 170, 104, 103, 114 }), MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<*>;Ljava/lang/String;)V")]
		public ProviderDtVariableMember(ProviderDtInfoObject infoObject, string variableName)
		{


			this.infoObject = infoObject;
			// Resolved once at construction, so getName, getText and getVariable all reflect the
			// variable found now rather than a fresh lookup by name.
			variable = infoObject.getQuery().getVariable(variableName);
		}

		[LineNumberTable(35), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType()
		{
			return dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.VARIABLE_MEMBER;
		}

		// Returns null for every presentation, because this member carries no value of its own.
		public virtual string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			return null;
		}

		[Signature("()Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObject<*>;")]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject getInfoObject()
		{
			return infoObject;
		}

		[LineNumberTable(50), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			return variable.getName();
		}

		// Always false, which matches getAlternativeName returning null.
		public virtual bool hasAlternativeName()
		{
			return false;
		}

		public virtual string getAlternativeName()
		{
			return null;
		}

		[LineNumberTable(65), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getText()
		{
			return variable.getText();
		}

		public virtual dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable getVariable()
		{
			return variable;
		}

		// From here on, each typed accessor throws UnsupportedOperationException, so callers must
		// not read a variable member as a date, time span or number.
		[LineNumberTable(75), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.Date getDate()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[LineNumberTable(80), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getTimeSpan()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[LineNumberTable(85), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getDouble()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[LineNumberTable(90), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getInt()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}
	}
}
