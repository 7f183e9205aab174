/*
 * Provides one shared conventions object for the "Measures" tuple dimension, along with string
 * constants that name measure attributes. Callers reach it only through getInstance.
 */
using IKVM.Attributes;
using java;
using java.lang;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention;
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
	public class InaConventionsMeasures : AbstractInaConventions
	{
		/// <summary>
		/// The only instance, created in the static constructor. The constructor is private, so
		/// getInstance is the sole way to obtain it.
		/// </summary>
		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static InaConventionsMeasures INSTANCE;
		
		
		public const string MEASURES_NAME = "[Measures].[Name]";
		
		public const string MEASURES_MEASURES = "[Measures].[Measures]";
		
		public const string MEASURES_DESCRIPTION = "[Measures].[Description]";
		
		public const string MEASURES_SEMANTIC_TYPE = "[Measures].[SemanticType]";
		
		public const string MEASURES_SQL_TYPE = "[Measures].[SQLType]";
		
		public const string MEASURES_COLUMN_TYPE = "[Measures].[ColumnType]";
		
		public const string MEASURES_MEMBER = "CustomDimension1";
		
		public const string SIGNED_DATA = "SignedData";
		
		
		[LineNumberTable(new byte[] {159, 164, 103})]
		private InaConventionsMeasures(string tupelDimensionName) : base(tupelDimensionName)
		{
		}
		
		[SourceFile("InaConventionsMeasures.java"), LineNumberTable(25)]
		static InaConventionsMeasures()
		{
			
			// Passes "Measures" to the base conventions as the tuple dimension name.
			INSTANCE = new InaConventionsMeasures("Measures");
		}
		
		public static InaConventionsMeasures getInstance()
		{
			return INSTANCE;
		}
	}
}
