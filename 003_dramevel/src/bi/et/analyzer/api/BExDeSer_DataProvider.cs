using System.Xml.Serialization;

namespace dramevel.bi.et.analyzer.api
{
	/// <summary>
	/// A data provider of the page: the query it stands for and the request read from the repository.
	/// </summary>
	[XmlType( "RSR_SX_DATAPROVIDER" )]
	public struct BExDeSer_DataProvider
	{
		public string NAME;

		[XmlElement( "GENUNIID" )]
		public string GenUniID;

		[XmlElement( "INFOCUBE" )]
		public string InfoCube;

		[XmlElement( "INFOCUBE_TEXT" )]
		public string InfoCubeText;

		/// <summary>"X" when the query refers to a query view.</summary>
		[XmlElement( "RQV" )]
		public string ReferenceQueryView;

		[XmlElement( "REQUEST" )]
		public BExDeSer_Request Request;
	}

	/// <summary>
	/// The request of a data provider: the tables of its query as the repository holds them.
	/// </summary>
	public struct BExDeSer_Request
	{
		public string HANDLE;

		[XmlArray( "PRPTIES" )]
		public BExDeSer_Properties[] Properties;

		[XmlArray( "DIM" )]
		public BExDeSer_Dim[] Dimensions;

		[XmlArray( "MEM" )]
		public BExDeSer_Mem[] Members;

		[XmlArray( "ATR" )]
		public BExDeSer_Atr[] Attributes;

		[XmlArray( "CEL" )]
		public BExDeSer_Cel[] Cells;

		[XmlArray( "DRILL" )]
		public BExDeSer_Drill[] Drill;

		[XmlArray( "CON" )]
		public BExDeSer_Con[] Conditions;

		[XmlArray( "FAC" )]
		public BExDeSer_Fac[] Factors;

		[XmlArray( "VAR" )]
		public BExDeSer_Var[] Var;
	}

	/// <summary>A dimension of the query.</summary>
	[XmlType( "RRX_XLS_DIM" )]
	public struct BExDeSer_Dim
	{
		public string IOBJNM;
		public string TXTLG;
		public string AXIS;
		public string POSIT;
	}

	/// <summary>A member of a dimension.</summary>
	[XmlType( "RRX_XLS_MEM" )]
	public struct BExDeSer_Mem
	{
		public string IOBJNM;
		public string CHAVL;
		public string TXTLG;
	}

	/// <summary>A displayed attribute of a dimension.</summary>
	[XmlType( "RRX_XLS_ATR" )]
	public struct BExDeSer_Atr
	{
		public string IOBJNM;
		public string ATTRINM;
		public string ATTRITXT;
		public string POSIT;
		public string HIDDEN;
		public string IOBJPRSNT;
		public string FLAT_POSIT;
		public string FLAT_S_POSIT;
		public string FLAT_S_TYP;
		public string FLAT_S_DIR;
		public string ELTUID;
	}

	/// <summary>A cell of the query's result.</summary>
	[XmlType( "RRX_CEL" )]
	public struct BExDeSer_Cel
	{
		public string CELLID;
		public string TXTLG;
	}

	/// <summary>A drill-down of a dimension onto an axis.</summary>
	[XmlType( "RRX_DRILL" )]
	public struct BExDeSer_Drill
	{
		public string IOBJNM;
		public string AXIS;
		public string POSIT;
	}

	/// <summary>A condition, an exception or a filter formula (CONTYPE 1, 2 or 4).</summary>
	[XmlType( "RRX_CON" )]
	public struct BExDeSer_Con
	{
		public string CONID;
		public string DESCRIPTION;
		public string ACTIVE;
		public string CONTYPE;
	}

	/// <summary>The scaling factor and decimals of a key figure.</summary>
	[XmlType( "RRX_FAC" )]
	public struct BExDeSer_Fac
	{
		public string IOBJNM;
		public string FACTOR;
		public string DECIM;
	}

	/// <summary>A variable of the query and one value it was given.</summary>
	[XmlType( "RRX_VAR" )]
	public struct BExDeSer_Var
	{
		public string VNAM;
		public string SIGN;
		public string OPT;
		public string LOW;
		public string HIGH;
	}
}
