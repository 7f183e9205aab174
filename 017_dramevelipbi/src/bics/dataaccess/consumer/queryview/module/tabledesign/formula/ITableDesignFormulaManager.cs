/*
 * Declares the factory that builds table-design formula operations and the variables those
 * formulas refer to. Every create...Formula method takes a formula string and a java.util.List,
 * either of formula variables or of TdPoint locations, and returns an
 * ITableDesignOperationFormula. The create...Variable methods return ITableDesignFormulaVariable,
 * the element type that the variable-based formula methods accept in their lists, so callers can
 * build variables first and then pass them to a formula. The parser factory is held through a
 * plain setter and getter pair.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula {

	public interface ITableDesignFormulaManager {

		/// <summary>
		/// Stores the factory that yields ITdParser instances. The getter below returns it, and a
		/// caller needs to set it before any code reads it back.
		/// </summary>
		void setParserFactory(ITdParserFactory itpf);

		ITdParserFactory getParserFactory();

		/// <summary>
		/// The parameter is a raw java.util.List. The Signature attribute records its element type,
		/// here exactly ITableDesignFormulaVariable, which the C# signature alone does not show.
		/// </summary>
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignSemanticPoint;Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaVariable;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationFormula;")]
        ITableDesignOperationFormula createNonExpandingFormula(ITableDesignSemanticPoint itdsp, string s, java.util.List l);

		/// <summary>
		/// Here the Signature attribute allows a list of ITableDesignFormulaVariable or any
		/// subtype, unlike createNonExpandingFormula, which takes the exact type.
		/// </summary>
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationAddLine;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaVariable;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationFormula;")]
        ITableDesignOperationFormula createAutoCompleteFormulaSemantic(ITableDesignOperationAddLine itdoal, string s, java.util.List l);

		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignSemanticPoint;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaVariable;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationFormula;")]
        ITableDesignOperationFormula createAutoCompleteFormulaSemantic(ITableDesignSemanticPoint itdsp, TdAxis ta, string s, java.util.List l);

		/// <summary>
		/// Unlike the variable-based overloads, this createFormula takes a list of TdPoint, per the
		/// Signature attribute, along with a TdPoint argument.
		/// </summary>
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationAddLine;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationFormula;")]
        ITableDesignOperationFormula createFormula(ITableDesignOperationAddLine itdoal, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint tp, string s, java.util.List l);

		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationFormula;")]
        ITableDesignOperationFormula createFormula(TdAxis ta, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint tp, string s, java.util.List l);

		/// <summary>
		/// This overload mixes both anchors: an add-line operation and a semantic point, with a
		/// list of variables or their subtypes.
		/// </summary>
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationAddLine;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignSemanticPoint;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaVariable;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationFormula;")]
        ITableDesignOperationFormula createFormula(ITableDesignOperationAddLine itdoal, ITableDesignSemanticPoint itdsp, string s, java.util.List l);

		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignSemanticDataCell;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaVariable;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationFormula;")]
        ITableDesignOperationFormula createAutoCompleteFormulaSemantic(ITableDesignSemanticDataCell itdsdc, string s, java.util.List l);

		/// <summary>
		/// Like the TdPoint-based createFormula overloads, this takes a list of TdPoint, not of
		/// variables, as its Signature attribute records.
		/// </summary>
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationAddLineTuple;Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationFormula;")]
        ITableDesignOperationFormula createAutoCompleteFormulaWithPoints(ITableDesignOperationAddLineTuple itdoalt, string s, java.util.List l);

		/// <summary>
		/// With params, callers may pass members comma-separated, as an array or as none at all.
		/// The overload below adds a characteristic and takes a plain array.
		/// </summary>
		ITableDesignFormulaVariable createRangeVariable(params IQvCharacteristicMember[] iqcmarr);

		ITableDesignFormulaVariable createRangeVariable(IQvCharacteristic iqc, IQvCharacteristicMember[] iqcmarr);

		/// <summary>
		/// Both createPointVariable overloads take a list of IQvCharacteristicMember, per the
		/// Signature attribute. This one also takes an add-line operation.
		/// </summary>
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationAddLine;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaVariable;")]
        ITableDesignFormulaVariable createPointVariable(ITableDesignOperationAddLine itdoal, java.util.List l);

		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaVariable;")]
        ITableDesignFormulaVariable createPointVariable(java.util.List l);

		/// <summary>
		/// The static variable overloads differ only by a trailing string. The expanding variants
		/// below share the same two-int shape.
		/// </summary>
		ITableDesignFormulaVariable createStaticVariable(int i1, int i2);

		ITableDesignFormulaVariable createStaticVariable(int i1, int i2, string s);

		ITableDesignFormulaVariable createExpandingStaticVariable(int i1, int i2);

		ITableDesignFormulaVariable createExpandingStaticVariable(int i1, int i2, string s);

		/// <summary>
		/// The variable kind is passed in as a TdVariableType rather than being fixed by the method
		/// name.
		/// </summary>
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/TdVariableType;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaVariable;")]
        ITableDesignFormulaVariable createVariable(java.util.List l, TdVariableType tvt);

		ITableDesignFormulaVariable createMemberVariable(IQvCharacteristicMember iqcm, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p, IQvAttribute iqa);

		ITableDesignFormulaVariable createMemberVariableWithDynamicLine(IQvCharacteristic iqc, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p, IQvAttribute iqa);

		ITableDesignFormulaVariable createMemberVariableWithDynamicLine(ITableDesignOperationAddLineCharacteristic itdoalc);

		/// <summary>
		/// Queries by table point whether a formula exists there, without creating anything.
		/// </summary>
		bool hasFormula(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint tp);

	}

}
