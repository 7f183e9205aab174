/*
 * Defines a fixed set of pivot cell kinds arranged as a single-parent hierarchy. Each kind carries
 * a constant name returned by ToString and a two-character signature. The static constructor
 * builds every instance with its parent, and isTypeOf walks the parent chain so that a kind
 * matches itself and each of its ancestors. The constructor is private, so callers obtain and
 * compare the shared instances through the public static properties.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;
using java.util;
using java.lang;
using java.text;

using String = System.String;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell {
public class PivotCellType : java.lang.Object {
	/// <summary>
	/// Every internal field backs the public property of the same kind and holds the instance
	/// created in the static constructor.
	/// </summary>
	internal static PivotCellType twin;

	public static PivotCellType TWIN {
		[HideFromJava]
		get {
			return PivotCellType.twin;
		}
	}

	internal static PivotCellType header;

	public static PivotCellType HEADER {
		[HideFromJava]
		get {
			return PivotCellType.header;
		}
	}

	internal static PivotCellType scaling;

	public static PivotCellType SCALING {
		[HideFromJava]
		get {
			return PivotCellType.scaling;
		}
	}

	internal static PivotCellType title;

	public static PivotCellType TITLE {
		[HideFromJava]
		get {
			return PivotCellType.title;
		}
	}

	internal static PivotCellType data;

	public static PivotCellType DATA {
		[HideFromJava]
		get {
			return PivotCellType.data;
		}
	}

	internal static PivotCellType selectColumns;

	public static PivotCellType SELECT_COLUMNS {
		[HideFromJava]
		get {
			return PivotCellType.selectColumns;
		}
	}

	internal static PivotCellType selectRows;

	public static PivotCellType SELECT_ROWS {
		[HideFromJava]
		get {
			return PivotCellType.selectRows;
		}
	}

	internal static PivotCellType hierarchy;

	public static PivotCellType HIERARCHY {
		[HideFromJava]
		get {
			return PivotCellType.hierarchy;
		}
	}

	internal static PivotCellType headArea;

	public static PivotCellType HEAD_AREA {
		[HideFromJava]
		get {
			return PivotCellType.headArea;
		}
	}

	internal static PivotCellType cell;

	public static PivotCellType CELL {
		[HideFromJava]
		get {
			return PivotCellType.cell;
		}
	}

	internal static PivotCellType realCell;

	public static PivotCellType REAL_CELL {
		[HideFromJava]
		get {
			return PivotCellType.realCell;
		}
	}

	internal static PivotCellType anchorCell;

	public static PivotCellType ANCHOR_CELL {
		[HideFromJava]
		get {
			return PivotCellType.anchorCell;
		}
	}

	internal static PivotCellType content;

	public static PivotCellType CONTENT {
		[HideFromJava]
		get {
			return PivotCellType.content;
		}
	}

	internal static PivotCellType select;

	public static PivotCellType SELECT {
		[HideFromJava]
		get {
			return PivotCellType.select;
		}
	}

	/// <summary>
	/// Private, so the instances made in the static constructor are the only ones; par is null only
	/// for the root CELL.
	/// </summary>
	private PivotCellType(String type, String sig, PivotCellType par){
		
		cellTypeConstant = type;
		twoCharSignature = sig;
		parent = par;
	}

	private String cellTypeConstant;

	private String twoCharSignature;

	public virtual String getTwoCharSignature(){
		return twoCharSignature;
	}

	private PivotCellType parent;

	/// <summary>
	/// Returns true when type is this kind or any ancestor, recursing up the parent chain. TWIN,
	/// for example, is a type of TITLE, HEAD_AREA, CONTENT, REAL_CELL and CELL, but not of HEADER
	/// or SELECT. The comparison is by reference, so only the shared static instances match.
	/// </summary>
	[LineNumberTable(new byte[]{80, 103, 98, 
		107, 143})]
	public virtual bool isTypeOf(PivotCellType type){
		if (type == this){
			return true;
		}
		return parent != null && parent.isTypeOf(type);
	}

	[NameSig("toString", "()Ljava.lang.String;")]
	public override String ToString(){
		unchecked {
			return cellTypeConstant;
		}
	}

	[LineNumberTable(new byte[]{159, 171, 245, 
		71, 249, 69, 249, 71, 249, 69, 
		249, 71, 249, 71, 249, 69, 249, 
		71, 249, 69, 249, 69, 249, 71, 
		249, 69, 249, 71})]
	static PivotCellType(){
		// Order matters here. Each parent is read through its property, so it must already be
		// created above; otherwise the child would receive a null parent and act as a root. CELL
		// is the root, and REAL_CELL and ANCHOR_CELL branch directly from it.
		cell = new PivotCellType("CELL", "CE", null);
		realCell = new PivotCellType("REAL_CELL", "RC", PivotCellType.CELL);
		anchorCell = new PivotCellType("ANCHOR_CELL", "AC", PivotCellType.CELL);
		content = new PivotCellType("CONTENT", "CO", PivotCellType.REAL_CELL);
		select = new PivotCellType("SELECT", "SL", PivotCellType.REAL_CELL);
		headArea = new PivotCellType("HEAD_AREA", "HA", PivotCellType.CONTENT);
		title = new PivotCellType("TITLE", "TI", PivotCellType.HEAD_AREA);
		twin = new PivotCellType("TWIN", "TW", PivotCellType.TITLE);
		header = new PivotCellType("HEADER", "HD", PivotCellType.HEAD_AREA);
		hierarchy = new PivotCellType("HIERARCHY", "HI", PivotCellType.HEADER);
		scaling = new PivotCellType("SCALING", "SC", PivotCellType.HEADER);
		selectRows = new PivotCellType("SELECT_ROWS", "SR", PivotCellType.SELECT);
		selectColumns = new PivotCellType("SELECT_COLUMNS", "SC", PivotCellType.SELECT);
		data = new PivotCellType("DATA", "DA", PivotCellType.CONTENT);
	}
}
}
