/*
 * Defines three named line-type constants (predefined, solid and none), created once in the static
 * constructor. The private constructor lets only this class make instances.
 */
using System.Xml.Serialization;

using java;
using dramevel.ip.bi.@base.constants;


namespace dramevel.ip.bi.@base.application.display.attributes
{

	public class GenericLineType : Constant
	{

		public static GenericLineType PREDEFINED;
		public static GenericLineType SOLID;
		public static GenericLineType NONE;

		static GenericLineType()
		{
			{
				PREDEFINED = new GenericLineType("Predefined");
				SOLID = new GenericLineType("Solid");
				NONE = new GenericLineType("None");
			}
		}

		private GenericLineType(string label) : base(label)
		{
		}

	}

}
