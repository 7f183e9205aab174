/*
 * Gives a display attribute a design type, chosen from two fixed instances, SAP and FANCY; the
 * private constructor allows no others, and ToString returns each one's label.
 */
using System;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeDesignType
	{
		public sealed class DesignType : java.lang.Object
		{
			public static readonly DesignType SAP = new DesignType("SAP");
			
			public static readonly DesignType FANCY = new DesignType("Fancy");
			
			private readonly string m_constant;
			
			private DesignType(string constant)
			{
				m_constant = constant;
			}
			
			public override string ToString()
			{
				return m_constant;
			}
		}
		
		DesignType getDesignType();
		
		void  setDesignType(DesignType iadtdt);
	}
}
