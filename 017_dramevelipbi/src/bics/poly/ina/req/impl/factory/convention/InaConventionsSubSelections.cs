/*
 * Provides one conventions object named "SubSelections", built once by the static constructor and
 * returned by getInstance. It also keeps a static reference to the set-operand conventions
 * instance, which SET_OPERAND exposes.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using java;

using dramevel.ip.bi.bics;
using dramevel.ip.bi.bics.poly.api.query.member.attribute;
using dramevel.ip.bi.bics.poly.api.query.member;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.request;
using dramevel.ip.bi.bics.poly.api.resultSet;
using dramevel.ip.bi.bics.poly.api.request.@base;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{	
	public class InaConventionsSubSelections : AbstractInaConventions
	{
		internal static  InaConventionsSetOperand setOperand;

		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static)] 
		private static  InaConventionsSubSelections INSTANCE;

		public const string CODE = "Code";

		/// <summary>
		/// Has no body, but calling it runs the static constructor, so both static fields are set
		/// before use.
		/// </summary>
		public static  void ensureInitialized() 
		{ 
		}

		internal static  InaConventionsSubSelections getInstance() 
		{
			return INSTANCE;
		}

		public static  InaConventionsSetOperand SET_OPERAND
		{
			get
			{
				return setOperand;
			}
		}
		
		/// <summary>
		/// Private, so INSTANCE is the only object of this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] 
		{ 
			159, 152, 103
		})]
		private InaConventionsSubSelections(string name) : base(name)
		{
		}
		
		[LineNumberTable(new byte[] 
		{ 
			159, 147, 234, 72
		})]
		static InaConventionsSubSelections()
		{
            // This is fetched before INSTANCE is built, so setOperand is already assigned when the
            // constructor runs.
            setOperand = InaConventionsSetOperand.getInstance();
            INSTANCE = new InaConventionsSubSelections("SubSelections");
		}
	}
}
