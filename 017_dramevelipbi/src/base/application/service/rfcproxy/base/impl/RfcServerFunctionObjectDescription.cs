/*
 * Describes an object-factory entry whose type is fixed to
 * IRfcServerFunction.OBJECT_FACTORY_OBJECT_TYPE by the constructor. It adds one slot for a native
 * function object of any type, written and read through a plain setter and getter.
 */
using System.Runtime.CompilerServices;
using System.Security;
using java;
using java.lang;
using IKVM.Attributes;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.impl;

namespace dramevel.ip.bi.@base.application.service.rfcproxy.@base.impl
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.application.service.rfcproxy.IRfcServerFunctionObjectDescription"
	})]
	public class RfcServerFunctionObjectDescription : DefaultObjectDescription, IRfcServerFunctionObjectDescription
	{
		// Holds whatever was last passed to setNativeFunctionObject; it stays null until then.
		private object nativeObject;

		private string subType;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			160,
			107
		})]
		public RfcServerFunctionObjectDescription() : base(IRfcServerFunction.OBJECT_FACTORY_OBJECT_TYPE)
		{
		}

		public virtual object getNativeFunctionObject()
		{
			return this.nativeObject;
		}

		public virtual void setNativeFunctionObject(object serverFunctionObject)
		{
			this.nativeObject = serverFunctionObject;
		}

		// Answers true for every instance, whatever the object holds.
		public override bool hasSubType()
		{
			return true;
		}
	}
}
