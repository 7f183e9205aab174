/*
 * Defines a fixed set of named output-client values as shared instances of a Constant subclass.
 * Each instance is exposed through a read-only static property, so every caller gets the same
 * object for a given name.
 */
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.constants;

namespace dramevel.ip.bi.@base.application.display.attributes
{

	public class GenericClientType : Constant
	{

		/// <summary>
		/// All eight instances are created once, when the class is initialized. The properties
		/// below only return these fields and never build new objects.
		/// </summary>
		private static GenericClientType _GENERIC = new GenericClientType("GENERIC"), _HTML = new GenericClientType("HTML"), _PDF = new GenericClientType("PDF"), _POSTSCRIPT = new GenericClientType("POSTSCRIPT"), _PCL = new GenericClientType("PCL"), _EXCEL = new GenericClientType("EXCEL"), _EXCEL_2000 = new GenericClientType("EXCEL_2000"), _CSV = new GenericClientType("CSV");

		/// <summary>
		/// Protected internal, so only this assembly or subclasses can add further values. The name
		/// string goes to the Constant base unchanged.
		/// </summary>
		protected internal GenericClientType(string constant) : base(constant)
		{
		}

		public static GenericClientType GENERIC
		{
			get
			{
				return _GENERIC;
			}
		}

		public static GenericClientType HTML
		{
			get
			{
				return _HTML;
			}
		}

		public static GenericClientType PDF
		{
			get
			{
				return _PDF;
			}
		}

		public static GenericClientType POSTSCRIPT
		{
			get
			{
				return _POSTSCRIPT;
			}
		}

		public static GenericClientType PCL
		{
			get
			{
				return _PCL;
			}
		}

		public static GenericClientType EXCEL
		{
			get
			{
				return _EXCEL;
			}
		}

		public static GenericClientType EXCEL_2000
		{
			get
			{
				return _EXCEL_2000;
			}
		}

		public static GenericClientType CSV
		{
			get
			{
				return _CSV;
			}
		}
	}
}
