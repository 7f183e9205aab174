/*
 * Builds the serializable item descriptions that the upgrade writes for navigation blocks,
 * exception lists, condition lists and text elements. It also reads the per-query tables
 * (attributes, properties, dimensions, members, cells, drilldown, conditions, factors, variables)
 * from a repository or filter sheet through late-bound cells and value calls. Each Create method
 * refills one property variable, adds it to an ArrayList once per name/value pair and turns the
 * list into the item's Properties array, so the order of the Add calls is the order of the
 * properties. The table readers pick the rows whose index column equals the query's index, stop at
 * the first row with an empty key cell, and copy fixed consecutive columns into one record per
 * row. ReadPropertiesFromIndex also stores the query's data provider values in static fields, and
 * DeleteHierDocShapes removes matching icon shapes from each worksheet.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using VB = Microsoft.VisualBasic;

using dramevel.bi.et.analyzer.api;
using dramevel.bi.et.analyzer.api.variables;

using static dramevel.ip.bi.pioneer.conversion_utils.BExTextElement;
using static dramevel.ip.bi.pioneer.conversion_utils.BExItemTextElement.TextElement;


namespace dramevel.bi.et.analyzer.addin
{
	public partial class BExUpgradeService
	{
		/// <summary>
		/// Single-name form: wraps the one name in an array, so the array overload appends it to
		/// the item name.
		/// </summary>
		private static BExDeSer_Item CreateNavblockItem( object iRepositorySheet, string iPrefix, string iDPName, int iId, object iRange, string iNavBlockItemName )
		{
			return CreateNavblockItem( iRepositorySheet, iPrefix, iDPName, iId, iRange, new string[] { iNavBlockItemName } );
		}

		/// <summary>
		/// Builds a navigation block item for data provider iDPName placed at iRange, with one
		/// DISPLAY_DIMENSIONS entry per name in iNavBlockItemNames.
		/// </summary>
		private static BExDeSer_Item CreateNavblockItem( object iRepositorySheet, string iPrefix, string iDPName, int iId, object iRange, string[] iNavBlockItemNames )
		{
			BExDeSer_Item item = new BExDeSer_Item();
			// One property variable is refilled for every entry, and each Add follows the
			// assignments that belong to it, so reordering the lines between two Adds changes
			// which entry gets which value.
			BExDeSer_ItemProp property = new BExDeSer_ItemProp();
			ArrayList category = new ArrayList();

			Trace.WriteLine( "Create Navigation Block Item : Begin..." );

			// Example: prefix "Q1" with the names { "0MATERIAL" } gives
			// ITEM_NAVBLOCK_Q1_0MATERIAL; with two names, or none, the name stays
			// ITEM_NAVBLOCK_Q1.
			item.Name = "ITEM_NAVBLOCK_" + iPrefix;
			if( iNavBlockItemNames.Length == 1 )
			{
				item.Name = item.Name + "_" + iNavBlockItemNames[ 0 ];
			}
			property.Name = "ITEM_NAME";
			property.Value = item.Name;
			category.Add( property );

			// RENDER_ASSEMBLY and RENDER_CLASS are fixed strings; of the two, only the class
			// differs between the four Create methods.
			property.Name = "RENDER_ASSEMBLY";
			property.Value = "BExAddin, Version=7000.0.0.0, Culture=neutral, PublicKeyToken=null";
			category.Add( property );

			property.Name = "RENDER_CLASS";
			property.Value = "dramevel.bi.et.analyzer.addin.BExItemNavBlock";
			category.Add( property );

			property.Name = "DATA_PROVIDER";
			property.Value = iDPName;
			category.Add( property );

			property.Name = "SHEET";
			// The sheet name is taken from the range's Parent and the next entry takes the range's
			// address, so the item records its position as text rather than keeping the range
			// object.
			property.Value = VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( VB.CompilerServices.NewLateBinding.LateGet( iRange, null, "Parent", new object[0], null, null, null ), null, "Name", new object[0], null, null, null ) );
			category.Add( property );

			property.Name = "RANGE";
			property.Value = VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( iRange, null, "address", new object[0], null, null, null ) );
			category.Add( property );

			property.Name = "DISPLAY_ICONS";
			property.Value = "";
			category.Add( property );

			// Each name gets its own DISPLAY_DIMENSIONS entry, told apart by Index 0, 1, 2 and so
			// on; an empty array adds none.
			int index = 0;
			foreach( string name in iNavBlockItemNames )
			{
				property.Name = "DISPLAY_DIMENSIONS";
				property.Value = name;
				property.Index = index;
				category.Add( property );
				++index;
			}
			// Reset because the variable is reused: without it AUTOFIT and DISPLAY_FORMATS would
			// carry the last dimension's index, for example 2 for three names.
			property.Index = 0;

			
			property.Name = "AUTOFIT";
			property.Value = "";
			category.Add( property );

			property.Name = "DISPLAY_FORMATS";
			// The static flag is read when the item is built, so it has to be set before the
			// upgrade creates its navigation blocks.
			if( pApplyNavPaneFormatOnUpgrade ) property.Value = "X";
			else property.Value = "";
			category.Add( property );

			// ToArray with the element type gives an array that can be cast to
			// BExDeSer_ItemProp[]; the list order becomes the property order.
			item.Properties = (BExDeSer_ItemProp[]) category.ToArray( typeof(BExDeSer_ItemProp) );

			Trace.WriteLine( "Create Navigation Block Item : Finished" );

			return item;
		}

		/// <summary>
		/// Builds an exception list item, laid out like the navigation block but with no dimensions
		/// and no AUTOFIT, with DISPLAY_FORMATS fixed to X and DISPLAY_ICONS after it.
		/// </summary>
		private static BExDeSer_Item CreateExceptionListItem( object iRepositorySheet, string iPrefix, string iDPName, int iId, object iRange )
		{
			BExDeSer_Item item = new BExDeSer_Item();
			BExDeSer_ItemProp property = new BExDeSer_ItemProp();
			ArrayList category = new ArrayList();

			Trace.WriteLine( "Create Exception List Item : Begin..." );

			// No element name is appended here, so two exception lists built with the same prefix
			// get the same item name.
			item.Name = "ITEM_EXCPLIST_" + iPrefix;

			property.Name = "ITEM_NAME";
			property.Value = item.Name;
			category.Add( property );

			property.Name = "RENDER_ASSEMBLY";
			property.Value = "BExAddin, Version=7000.0.0.0, Culture=neutral, PublicKeyToken=null";
			category.Add( property );

			property.Name = "RENDER_CLASS";
			property.Value = "dramevel.bi.et.analyzer.addin.BExItemExceptionList";
			category.Add( property );

			property.Name = "DATA_PROVIDER";
			property.Value = iDPName;
			category.Add( property );

			property.Name = "SHEET";
			property.Value = VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( VB.CompilerServices.NewLateBinding.LateGet( iRange, null, "Parent", new object[0], null, null, null ), null, "Name", new object[0], null, null, null ) );
			category.Add( property );

			property.Name = "RANGE";
			property.Value = VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( iRange, null, "address", new object[0], null, null, null ) );
			category.Add( property );

			property.Name = "DISPLAY_FORMATS";
			property.Value = "X";
			category.Add( property );

			property.Name = "DISPLAY_ICONS";
			property.Value = "";
			category.Add( property );

			item.Properties = (BExDeSer_ItemProp[]) category.ToArray( typeof(BExDeSer_ItemProp) );
			
			Trace.WriteLine( "Create Exception List Item : Finished" );

			return item;
		}

		
		
		/// <summary>
		/// Builds a condition list item whose properties match the exception list item one for one,
		/// except for the ITEM_CONDLIST_ name prefix and the render class.
		/// </summary>
		private static BExDeSer_Item CreateConditionListItem( object iRepositorySheet, string iPrefix, string iDPName, int iId, object iRange )
		{
			BExDeSer_Item item = new BExDeSer_Item();
			BExDeSer_ItemProp property = new BExDeSer_ItemProp();
			ArrayList category = new ArrayList();


			Trace.WriteLine( "Create Condition List Item : Begin..." );

			item.Name = "ITEM_CONDLIST_" + iPrefix;

			property.Name = "ITEM_NAME";
			property.Value = item.Name;
			category.Add( property );

			property.Name = "RENDER_ASSEMBLY";
			property.Value = "BExAddin, Version=7000.0.0.0, Culture=neutral, PublicKeyToken=null";
			category.Add( property );

			property.Name = "RENDER_CLASS";
			property.Value = "dramevel.bi.et.analyzer.addin.BExItemConditionList";
			category.Add( property );

			property.Name = "DATA_PROVIDER";
			property.Value = iDPName;
			category.Add( property );

			property.Name = "SHEET";
			property.Value = VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( VB.CompilerServices.NewLateBinding.LateGet( iRange, null, "Parent", new object[0], null, null, null ), null, "Name", new object[0], null, null, null ) );
			category.Add( property );

			property.Name = "RANGE";
			property.Value = VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( iRange, null, "address", new object[0], null, null, null ) );
			category.Add( property );

			property.Name = "DISPLAY_FORMATS";
			property.Value = "X";
			category.Add( property );

			property.Name = "DISPLAY_ICONS";
			property.Value = "";
			category.Add( property );

			item.Properties = (BExDeSer_ItemProp[]) category.ToArray( typeof(BExDeSer_ItemProp) );
			
			Trace.WriteLine( "Create Condition List Item : Finished" );

			return item;
		}




		/// <summary>
		/// Single-element form: splits iPrefix into the query name and one text element and passes
		/// them on. Traced with "a!QRY12345678tAUTHOR": the query is the 11 characters after the
		/// first "!", "QRY12345678", and the element is everything after the first lowercase "t",
		/// "AUTHOR".
		/// </summary>
		private static BExDeSer_Item CreateTextElementItem( object iRepositorySheet, string iPrefix, string iDPName, int iId, object iRange )
		{
			string query;
			ArrayList textElements = new ArrayList( 1 );

			// Without a "!" IndexOf gives -1 and the query starts at character 0; fewer than 11
			// characters from that start make Substring throw ArgumentOutOfRangeException.
			query = iPrefix.Substring( iPrefix.IndexOf( "!" ) + 1, 11 );

			// The search finds a lowercase "t" anywhere in the prefix, including inside the query
			// part; with no "t" the whole prefix becomes the element name.
			textElements.Add( iPrefix.Substring( iPrefix.IndexOf( "t" ) + 1 ) );

			return CreateTextElementItem( iRepositorySheet, query, (string[]) textElements.ToArray( typeof(string) ), iDPName, iId, iRange );
		}

		/// <summary>
		/// Builds a text element item for iQuery: one DISPLAY_TEXT_ELEMENTS property per element,
		/// each holding that element serialized to XML, followed by the common item properties,
		/// AUTOFIT and DISPLAY_CAPTION.
		/// </summary>
		private static BExDeSer_Item CreateTextElementItem( object iRepositorySheet, string iQuery, string[] iTextElements, string iDPName, int iId, object iRange )
		{
			BExDeSer_Item item = new BExDeSer_Item();
			BExDeSer_ItemProp property = new BExDeSer_ItemProp();
			ArrayList category = new ArrayList();
			// Set when REPTXTLG is among the elements; it decides DISPLAY_CAPTION at the end.
			bool hasCaptionText = false;
			string autofit = "";

			Trace.WriteLine( "Create Text Element Item : Begin..." );

			item.Name = "ITEM_TEXTELEMENT_" + iQuery;
			// Same rule as the navigation block: a single element is appended, for example
			// ITEM_TEXTELEMENT_QRY12345678_AUTHOR, while several elements leave the name at the
			// query.
			if( iTextElements.Length == 1 )
			{
				item.Name = item.Name + "_" + iTextElements[ 0 ];
			}

			int index = 0;
			foreach( string textElement in iTextElements )
			{
				property.Index = index;
				property.Name = "DISPLAY_TEXT_ELEMENTS";

				SerializeTextElement serializableItem = default(SerializeTextElement);
				// The switch on a string is case-sensitive: the listed names keep their ID and get
				// type Constant, while "author" in lower case falls through to the default branch.
				switch( textElement )
				{
					case "AUTHOR":       serializableItem.ID = "AUTHOR";       serializableItem.Type = BExSymbolType.Constant; break;
					case "INFOCUBE":     serializableItem.ID = "INFOCUBE";     serializableItem.Type = BExSymbolType.Constant; break;
					case "MODTIME":      serializableItem.ID = "MODTIME";      serializableItem.Type = BExSymbolType.Constant; break;
					case "MODUSER":      serializableItem.ID = "MODUSER";      serializableItem.Type = BExSymbolType.Constant; break;
					case "REPTNAME":     serializableItem.ID = "REPTNAME";     serializableItem.Type = BExSymbolType.Constant; break;
					case "REPTXTLG":     serializableItem.ID = "REPTXTLG";     serializableItem.Type = BExSymbolType.Constant; hasCaptionText = true; break;
					case "ROLLUPTIME":   serializableItem.ID = "ROLLUPTIME";   serializableItem.Type = BExSymbolType.Constant; break;
					case "ROLLUP_TIME":  serializableItem.ID = "ROLLUP_TIME";  serializableItem.Type = BExSymbolType.Constant; break;
					case "ROLLUP_DATE":  serializableItem.ID = "ROLLUP_DATE";  serializableItem.Type = BExSymbolType.Constant; break;
					case "SRDATE":       serializableItem.ID = "SRDATE";       serializableItem.Type = BExSymbolType.Constant; break;
					case "SYUSER":       serializableItem.ID = "SYUSER";       serializableItem.Type = BExSymbolType.Constant; break;
					case "SYUZEIT":      serializableItem.ID = "SYUZEIT";      serializableItem.Type = BExSymbolType.Constant; break;
					default:
					{
						// Any other name becomes a filter or a variable, with each "?" turned into
						// "/": "FILTER?X" gives ID "FILTER/X" of type Filter, and "VAR?1" gives
						// "VAR/1" of type Variable.
						serializableItem.ID = textElement.Replace('?','/');
						
						// This prefix test ignores case, unlike the switch above, so "filter..."
						// is still typed Filter.
						if( textElement.StartsWith( "FILTER", StringComparison.OrdinalIgnoreCase ) )
							serializableItem.Type = BExSymbolType.Filter;
						else
							serializableItem.Type = BExSymbolType.Variable;

						autofit = "";
						break;
					}
				}

				// A new writer per element keeps each value to that element's XML alone. If
				// serialization throws, the failure is traced and whatever was written, possibly
				// nothing, becomes the value, so the item is still built.
				StringWriter strWriter = new StringWriter();
				try
				{
					XmlSerializer serializer = new XmlSerializer( serializableItem.GetType() );
					serializer.Serialize( strWriter, serializableItem );
				}
				catch( Exception err )
				{
					Trace.WriteLine( "Serialization failed: " + err.Message );
				}
				property.Value = strWriter.GetStringBuilder().ToString();
				category.Add( property );
				++index;
			}
			// Reset so ITEM_NAME and the entries after it carry index 0 instead of the last
			// element's index.
			property.Index = 0;
			
			property.Name = "ITEM_NAME";
			property.Value = item.Name;
			category.Add( property );

			property.Name = "RENDER_ASSEMBLY";
			property.Value = "BExAddin, Version=7000.0.0.0, Culture=neutral, PublicKeyToken=null";
			category.Add( property );

			property.Name = "RENDER_CLASS";
			property.Value = "dramevel.bi.et.analyzer.addin.BExItemTextElement";
			category.Add( property );

			property.Name = "DATA_PROVIDER";
			property.Value = iDPName;
			category.Add( property );

			property.Name = "SHEET";
			property.Value = VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( VB.CompilerServices.NewLateBinding.LateGet( iRange, null, "Parent", new object[0], null, null, null ), null, "Name", new object[0], null, null, null ) );
			category.Add( property );

			property.Name = "RANGE";
			property.Value = VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( iRange, null, "address", new object[0], null, null, null ) );
			category.Add( property );

			property.Name = "DISPLAY_FORMATS";
			property.Value = "";
			category.Add( property );

			property.Name = "AUTOFIT";
			property.Value = autofit;
			category.Add( property );

			property.Name = "DISPLAY_CAPTION";
			// Example: { "AUTHOR" } gives X, while { "REPTXTLG", "AUTHOR" } gives an empty
			// DISPLAY_CAPTION.
			property.Value = VB.CompilerServices.Conversions.ToString( VB.Interaction.IIf( hasCaptionText, "", "X" ) );
			category.Add( property );

			item.Properties = (BExDeSer_ItemProp[]) category.ToArray( typeof(BExDeSer_ItemProp) );

			Trace.WriteLine( "Create Text Element Item : Finished" );

			return item;
		}
		
		
		/// <summary>
		/// Reads the attribute rows of query iIndex. Unlike the other readers it does not use
		/// ReadTableRowsFromIndex: it starts at a literal row 4, takes the query's index from
		/// column 111, and reads the eleven columns from psAtrOffset to psAtrOffset + 10 in one
		/// pass.
		/// </summary>
		private static BExDeSer_Atr[] ReadAtrTableFromIndex( object iRepositorySheet, int iIndex )
		{
			ArrayList atrs = new ArrayList();
			BExDeSer_Atr atr = new BExDeSer_Atr();
			int ridx = 0;

			Trace.WriteLine( "ATR table read Begin..." );

			// The loop ends at the first row whose psAtrOffset cell is empty; CompareString with
			// false compares binary and case-sensitive. Rows of other queries are walked over but
			// not kept.
			while( VB.CompilerServices.Operators.CompareString( VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( VB.CompilerServices.NewLateBinding.LateGet(iRepositorySheet,null,"cells",new object[] { 4 + ridx,psAtrOffset },null,null,null) ,null,"value",new object[0],null,null,null) ), "", false ) != 0 )
			{
				// The index is compared as text, so iIndex 12 matches a cell reading 12 but not a
				// text cell holding "012".
				if( VB.CompilerServices.Operators.CompareString( VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( VB.CompilerServices.NewLateBinding.LateGet(iRepositorySheet,null,"cells",new object[] { 4 + ridx,111 },null,null,null) ,null,"value",new object[0],null,null,null) ), VB.CompilerServices.Conversions.ToString( iIndex ), false ) == 0 )
				{
					atr.IOBJNM =      VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( VB.CompilerServices.NewLateBinding.LateGet(iRepositorySheet,null,"cells",new object[] {4 + ridx, psAtrOffset + 0 },null,null,null) ,null,"value",new object[0],null,null,null) );
					atr.ATTRINM =     VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( VB.CompilerServices.NewLateBinding.LateGet(iRepositorySheet,null,"cells",new object[] {4 + ridx, psAtrOffset + 1 },null,null,null) ,null,"value",new object[0],null,null,null) );
					atr.ATTRITXT =    VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( VB.CompilerServices.NewLateBinding.LateGet(iRepositorySheet,null,"cells",new object[] {4 + ridx, psAtrOffset + 2 },null,null,null) ,null,"value",new object[0],null,null,null) );
					atr.POSIT =       VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( VB.CompilerServices.NewLateBinding.LateGet(iRepositorySheet,null,"cells",new object[] {4 + ridx, psAtrOffset + 3 },null,null,null) ,null,"value",new object[0],null,null,null) );
					atr.HIDDEN =      VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( VB.CompilerServices.NewLateBinding.LateGet(iRepositorySheet,null,"cells",new object[] {4 + ridx, psAtrOffset + 4 },null,null,null) ,null,"value",new object[0],null,null,null) );
					atr.IOBJPRSNT =   VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( VB.CompilerServices.NewLateBinding.LateGet(iRepositorySheet,null,"cells",new object[] {4 + ridx, psAtrOffset + 5 },null,null,null) ,null,"value",new object[0],null,null,null) );
					atr.FLAT_POSIT =  VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( VB.CompilerServices.NewLateBinding.LateGet(iRepositorySheet,null,"cells",new object[] {4 + ridx, psAtrOffset + 6 },null,null,null) ,null,"value",new object[0],null,null,null) );
					atr.FLAT_S_POSIT= VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( VB.CompilerServices.NewLateBinding.LateGet(iRepositorySheet,null,"cells",new object[] {4 + ridx, psAtrOffset + 7 },null,null,null) ,null,"value",new object[0],null,null,null) );
					atr.FLAT_S_TYP =  VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( VB.CompilerServices.NewLateBinding.LateGet(iRepositorySheet,null,"cells",new object[] {4 + ridx, psAtrOffset + 8 },null,null,null) ,null,"value",new object[0],null,null,null) );
					atr.FLAT_S_DIR =  VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( VB.CompilerServices.NewLateBinding.LateGet(iRepositorySheet,null,"cells",new object[] {4 + ridx, psAtrOffset + 9 },null,null,null) ,null,"value",new object[0],null,null,null) );
					atr.ELTUID =      VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( VB.CompilerServices.NewLateBinding.LateGet(iRepositorySheet,null,"cells",new object[] { 4 + ridx, psAtrOffset + 10 },null,null,null) ,null,"value",new object[0],null,null,null) );
					atrs.Add( atr );
				}
				++ridx;
			}

			Trace.WriteLine( "ATR table read Finished" );

			// The result is empty when no row of the table carries this index.
			return (BExDeSer_Atr[]) atrs.ToArray( typeof(BExDeSer_Atr) );
		}

		/// <summary>
		/// Reads the text of one cell of a sheet.
		/// </summary>
		private static string ReadCell( object iSheet, int iRow, int iColumn )
		{
			// Goes through the late-bound cells and value members and converts with Visual Basic
			// rules, so a number 7 reads "7" and a boolean True reads "True".
			return VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( VB.CompilerServices.NewLateBinding.LateGet( iSheet, null, "cells", new object[] { iRow, iColumn }, null, null, null ), null, "value", new object[0], null, null, null ) );
		}

		/// <summary>
		/// Gives the rows of the table that starts in column iOffset and that belong to the query of
		/// repository row iIndex. As for the attribute table, the rows start at row 4, the table ends at
		/// the first row whose column iOffset is empty, and column iOffset - 1 holds the row's index.
		/// </summary>
		private static ArrayList ReadTableRowsFromIndex( object iSheet, int iOffset, int iIndex )
		{
			ArrayList rows = new ArrayList();
			// A gap in column iOffset ends the table, so rows below an empty cell are never
			// visited.
			for( int row = psRowOffset; VB.CompilerServices.Operators.CompareString( ReadCell( iSheet, row, iOffset ), "", false ) != 0; ++row )
			{
				if( VB.CompilerServices.Operators.CompareString( ReadCell( iSheet, row, iOffset - 1 ), VB.CompilerServices.Conversions.ToString( iIndex ), false ) == 0 )
				{
					// Row numbers, not values, are collected; each caller reads the columns it
					// needs with ReadCell, and its foreach over int unboxes them.
					rows.Add( row );
				}
			}
			return rows;
		}

		/// <summary>
		/// Reads the query's properties (ID and value, from column psProperties). The query's unique id,
		/// InfoCube and InfoCube text, in columns 3 to 5 of its repository row, are kept for its data
		/// provider.
		/// </summary>
		private static BExDeSer_Properties[] ReadPropertiesFromIndex( object iRepositorySheet, int iIndex )
		{
			ArrayList properties = new ArrayList();
			BExDeSer_Properties property = new BExDeSer_Properties();

			Trace.WriteLine( "PROPERTIES table read Begin..." );

			// These static fields are overwritten on every call, so they describe the query read
			// last; code that uses them has to run after this call and before the next query is
			// read.
			pDataProviderGenuniid = ReadCell( iRepositorySheet, iIndex, 3 );
			pDataProviderInfocube = ReadCell( iRepositorySheet, iIndex, 4 );
			pDataProviderInfocubeText = ReadCell( iRepositorySheet, iIndex, 5 );

			// iIndex serves twice: as the repository row read above and as the value the index
			// column must hold.
			foreach( int row in ReadTableRowsFromIndex( iRepositorySheet, psProperties, iIndex ) )
			{
				property.ID = ReadCell( iRepositorySheet, row, psProperties );
				property.VALUE = ReadCell( iRepositorySheet, row, psProperties + 1 );
				properties.Add( property );
			}

			Trace.WriteLine( "PROPERTIES table read Finished" );

			return (BExDeSer_Properties[]) properties.ToArray( typeof(BExDeSer_Properties) );
		}

		/// <summary>
		/// Reads the dimension rows of query iIndex: name, text, axis and position from four
		/// columns starting at pSDimOffset.
		/// </summary>
		private static BExDeSer_Dim[] ReadDimensionsFromIndex( object iRepositorySheet, int iIndex )
		{
			ArrayList dims = new ArrayList();
			BExDeSer_Dim dim = new BExDeSer_Dim();

			Trace.WriteLine( "DIM table read Begin..." );

			foreach( int row in ReadTableRowsFromIndex( iRepositorySheet, pSDimOffset, iIndex ) )
			{
				dim.IOBJNM = ReadCell( iRepositorySheet, row, pSDimOffset + 0 );
				dim.TXTLG =  ReadCell( iRepositorySheet, row, pSDimOffset + 1 );
				dim.AXIS =   ReadCell( iRepositorySheet, row, pSDimOffset + 2 );
				dim.POSIT =  ReadCell( iRepositorySheet, row, pSDimOffset + 3 );
				dims.Add( dim );
			}

			Trace.WriteLine( "DIM table read Finished" );

			return (BExDeSer_Dim[]) dims.ToArray( typeof(BExDeSer_Dim) );
		}

		/// <summary>
		/// Reads the member rows of query iIndex: object name, value and text from three columns
		/// starting at psMemOffset.
		/// </summary>
		private static BExDeSer_Mem[] ReadMemTableFromIndex( object iRepositorySheet, int iIndex )
		{
			ArrayList mems = new ArrayList();
			BExDeSer_Mem mem = new BExDeSer_Mem();

			Trace.WriteLine( "MEM table read Begin..." );

			foreach( int row in ReadTableRowsFromIndex( iRepositorySheet, psMemOffset, iIndex ) )
			{
				mem.IOBJNM = ReadCell( iRepositorySheet, row, psMemOffset + 0 );
				mem.CHAVL =  ReadCell( iRepositorySheet, row, psMemOffset + 1 );
				mem.TXTLG =  ReadCell( iRepositorySheet, row, psMemOffset + 2 );
				mems.Add( mem );
			}

			Trace.WriteLine( "MEM table read Finished" );

			return (BExDeSer_Mem[]) mems.ToArray( typeof(BExDeSer_Mem) );
		}

		/// <summary>
		/// Reads the cell rows of query iIndex: cell id and text from psCelOffset and the column
		/// after it.
		/// </summary>
		private static BExDeSer_Cel[] ReadCelTableFromIndex( object iRepositorySheet, int iIndex )
		{
			ArrayList cels = new ArrayList();
			BExDeSer_Cel cel = new BExDeSer_Cel();

			Trace.WriteLine( "CEL table read Begin..." );

			foreach( int row in ReadTableRowsFromIndex( iRepositorySheet, psCelOffset, iIndex ) )
			{
				cel.CELLID = ReadCell( iRepositorySheet, row, psCelOffset + 0 );
				cel.TXTLG =  ReadCell( iRepositorySheet, row, psCelOffset + 1 );
				cels.Add( cel );
			}

			Trace.WriteLine( "CEL table read Finished" );

			return (BExDeSer_Cel[]) cels.ToArray( typeof(BExDeSer_Cel) );
		}

		/// <summary>
		/// Works on the filter sheet rather than the repository sheet, with the same row selection;
		/// each row gives object name, axis and position.
		/// </summary>
		private static BExDeSer_Drill[] ReadDrillTableFromIndex( object iFilterSheet, int iIndex )
		{
			ArrayList drills = new ArrayList();
			BExDeSer_Drill drill = new BExDeSer_Drill();

			Trace.WriteLine( "DRILL table read Begin..." );

			foreach( int row in ReadTableRowsFromIndex( iFilterSheet, psDrillOffset, iIndex ) )
			{
				drill.IOBJNM = ReadCell( iFilterSheet, row, psDrillOffset + 0 );
				drill.AXIS =   ReadCell( iFilterSheet, row, psDrillOffset + 1 );
				drill.POSIT =  ReadCell( iFilterSheet, row, psDrillOffset + 2 );
				drills.Add( drill );
			}

			Trace.WriteLine( "DRILL table read Finished" );

			return (BExDeSer_Drill[]) drills.ToArray( typeof(BExDeSer_Drill) );
		}

		/// <summary>
		/// Reads the conditions and exceptions; column psConOffset holds the name that the query's
		/// condition and exception areas carry, column psConOffset + 3 the type.
		/// </summary>
		private static BExDeSer_Con[] ReadConTableFromIndex( object iFilterSheet, int iIndex )
		{
			// Each selected row gives one record with id, description, active flag and type, in
			// that column order.
			ArrayList cons = new ArrayList();
			BExDeSer_Con con = new BExDeSer_Con();

			Trace.WriteLine( "CON table read Begin..." );

			foreach( int row in ReadTableRowsFromIndex( iFilterSheet, psConOffset, iIndex ) )
			{
				con.CONID =       ReadCell( iFilterSheet, row, psConOffset + 0 );
				con.DESCRIPTION = ReadCell( iFilterSheet, row, psConOffset + 1 );
				con.ACTIVE =      ReadCell( iFilterSheet, row, psConOffset + 2 );
				con.CONTYPE =     ReadCell( iFilterSheet, row, psConOffset + 3 );
				cons.Add( con );
			}

			Trace.WriteLine( "CON table read Finished" );

			return (BExDeSer_Con[]) cons.ToArray( typeof(BExDeSer_Con) );
		}

		/// <summary>
		/// Reads the factor rows of query iIndex: object name, factor and decimals from three
		/// columns starting at psFacOffset.
		/// </summary>
		private static BExDeSer_Fac[] ReadFacTableFromIndex( object iFilterSheet, int iIndex )
		{
			ArrayList facs = new ArrayList();
			BExDeSer_Fac fac = new BExDeSer_Fac();

			Trace.WriteLine( "FAC table read Begin..." );

			foreach( int row in ReadTableRowsFromIndex( iFilterSheet, psFacOffset, iIndex ) )
			{
				fac.IOBJNM = ReadCell( iFilterSheet, row, psFacOffset + 0 );
				fac.FACTOR = ReadCell( iFilterSheet, row, psFacOffset + 1 );
				fac.DECIM =  ReadCell( iFilterSheet, row, psFacOffset + 2 );
				facs.Add( fac );
			}

			Trace.WriteLine( "FAC table read Finished" );

			return (BExDeSer_Fac[]) facs.ToArray( typeof(BExDeSer_Fac) );
		}

		/// <summary>
		/// Reads the variable rows of query iIndex: name, sign, option, low and high from five
		/// columns starting at psVarOffset.
		/// </summary>
		private static BExDeSer_Var[] ReadVarTableFromIndex( object iRepositorySheet, int iIndex )
		{
			ArrayList vars = new ArrayList();
			BExDeSer_Var var = new BExDeSer_Var();

			Trace.WriteLine( "VAR table read Begin..." );

			foreach( int row in ReadTableRowsFromIndex( iRepositorySheet, psVarOffset, iIndex ) )
			{
				var.VNAM = ReadCell( iRepositorySheet, row, psVarOffset + 0 );
				var.SIGN = ReadCell( iRepositorySheet, row, psVarOffset + 1 );
				var.OPT =  ReadCell( iRepositorySheet, row, psVarOffset + 2 );
				var.LOW =  ReadCell( iRepositorySheet, row, psVarOffset + 3 );
				var.HIGH = ReadCell( iRepositorySheet, row, psVarOffset + 4 );
				vars.Add( var );
			}

			Trace.WriteLine( "VAR table read Finished" );

			return (BExDeSer_Var[]) vars.ToArray( typeof(BExDeSer_Var) );
		}

		/// <summary>
		/// Reads the variable table for the releases that keep the variables of all queries in one
		/// place: each variable is defined once, and every row adds one value.
		/// </summary>
		private static void ReadCTVariablesTableFromIndex( object iRepositorySheet, int iIndex, ref ArrayList iDefinitions, ref ArrayList iValues )
		{
			// Both lists grow across calls, so calling this for several queries collects all their
			// variables. Example: rows VAR1 I EQ 1 and VAR1 I EQ 2 add two value entries but one
			// definition, as long as the definition type's Equals, which Contains uses, treats
			// definitions with the same VNAM as equal.
			foreach( BExDeSer_Var var in ReadVarTableFromIndex( iRepositorySheet, iIndex ) )
			{
				BExDeSer_VariableDefinition definition = new BExDeSer_VariableDefinition();
				definition.VNAM = var.VNAM;
				if( !iDefinitions.Contains( definition ) )
					iDefinitions.Add( definition );

				BExDeSer_VariableValues value = new BExDeSer_VariableValues();
				value.VNAM = var.VNAM;
				value.SIGN = var.SIGN;
				value.OPT = var.OPT;
				value.LOW = var.LOW;
				value.HIGH = var.HIGH;
				// Values are never deduplicated; every row adds one.
				iValues.Add( value );
			}
		}

		/// <summary>
		/// True when the query's cell in column iColumn of its repository row reads TRUE, in any case.
		/// </summary>
		private static bool ReadChangedQueryPropertiesFromIndex( object iRepositorySheet, int iIndex, int iColumn )
		{
			// UCase comes before a binary compare, so TRUE, true and a boolean True cell, which
			// reads "True", all count; an empty cell gives false.
			return VB.CompilerServices.Operators.CompareString( VB.Strings.UCase( ReadCell( iRepositorySheet, iIndex, iColumn ) ), "TRUE", false ) == 0;
		}

		/// <summary>
		/// Deletes the hierarchy and document icons (shapes named SAPBEXhier... and SAPBEXdoc...) that the
		/// older analyzer placed on the worksheets. A shape that cannot be deleted is traced and left.
		/// </summary>
		private static void DeleteHierDocShapes( object iWorkbook )
		{
			Trace.WriteLine( "Delete hierarchy and document icons : Begin..." );

			try
			{
				// The worksheets are walked one after another, and each sheet gets its own list of
				// shapes to delete.
				foreach( object sheet in (IEnumerable) VB.CompilerServices.NewLateBinding.LateGet( iWorkbook, null, "Worksheets", new object[0], null, null, null ) )
				{
					// Matching shapes are gathered first and deleted only after the Shapes
					// enumeration ends, so the collection is not changed while it is being walked.
					ArrayList shapes = new ArrayList();
					foreach( object shape in (IEnumerable) VB.CompilerServices.NewLateBinding.LateGet( sheet, null, "Shapes", new object[0], null, null, null ) )
					{
						string name = VB.CompilerServices.Conversions.ToString( VB.CompilerServices.NewLateBinding.LateGet( shape, null, "Name", new object[0], null, null, null ) );
						// The prefix test ignores case, so a shape named sapbexHier1 is deleted as
						// well.
						if( name.StartsWith( "SAPBEXhier", StringComparison.OrdinalIgnoreCase ) || name.StartsWith( "SAPBEXdoc", StringComparison.OrdinalIgnoreCase ) )
							shapes.Add( shape );
					}
					foreach( object shape in shapes )
					{
						// A separate try around each delete keeps one failing shape from stopping
						// the others on the same sheet.
						try
						{
							// The final argument true tells LateCall to ignore the return value of
							// Delete.
							VB.CompilerServices.NewLateBinding.LateCall( shape, null, "Delete", new object[0], null, null, null, true );
						}
						catch( Exception err )
						{
							Trace.WriteLine( "Shape could not be deleted: " + err.Message );
						}
					}
				}
			}
			catch( Exception err )
			{
				// An error while reading the worksheets or their shapes ends the whole pass;
				// sheets not yet visited keep their icons, and the method still returns normally.
				Trace.WriteLine( "Errors Occurred when deleting the hierarchy and document icons: " + err.Message );
			}

			Trace.WriteLine( "Delete hierarchy and document icons : Finished" );
		}
	}
}
