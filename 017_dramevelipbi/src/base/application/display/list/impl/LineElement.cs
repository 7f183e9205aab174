/*
 * Models one row of a display list. The row has identity fields (id, name, index and type
 * signature), an attached custom object, a command sequence, a client-side function name and
 * per-column content. Column content lives in a map from column name to ColumnContent. The map is
 * created lazily, and every per-column getter and setter goes through getColumnContent, so even a
 * read adds an empty entry for that column. Overloads without a column name use the "default"
 * column for text and images and the "defaultDesc" column's text for descriptions. The static
 * create methods all end in createWithIdNameText.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using dramevel.ip.bi.@base.application.display.element;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.util.builder.bi;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.@base.application.display.list.impl
{
	[Implements(new string[] { "dramevel.ip.bi.base.application.display.list.ILineElementBase" })]
	public class LineElement : Object, ILineElementBase, ILineElement
	{
		// Stays -1 until setIndex is called.
		private int m_index;

		// Starts as 255, the unchecked byte form of -1, until setTypeSignature replaces it.
		private byte m_type;

		// Column that setText(text), getText() and the no-column image accessors use.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string m_defaultColumnName;

		// Column whose text slot holds the description set by setDescription(text).
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string m_defaultDescriptionName;

		private string m_id;

		private string m_strName;

		private object m_customObject;

		private ICommandSequence m_commandSequence;

		// Maps column name to ColumnContent. It stays null until the first per-column call, and
		// ToString skips the column section while it is null.
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/application/display/list/impl/LineElement$ColumnContent;>;")]
		private Map m_columnContent;

		private string m_clientJavascriptFunction;

		private const string DEFAULT_COLUMN_NAME = "default";

		private const string DEFAULT_DESC_COLUMN_NAME = "defaultDesc";

		// Stores the id and name as given and writes the text into the "default" column through
		// setText(text).
		[LineNumberTable(new byte[] { 160, 86, 102, 103, 103, 135 })]
		public static LineElement createWithIdNameText(string id, string name, string text)
		{
			LineElement lineElement = new LineElement();
			lineElement.setId(id);
			lineElement.setName(name);
			lineElement.setText(text);
			return lineElement;
		}

		[LineNumberTable(new byte[] { 47, 104, 103, 103, 107, 107 })]
		protected internal LineElement()
		{
			// The two column names are fixed per instance and never change after construction.
			m_index = -1;
			m_type = unchecked((byte)-1);
			m_defaultColumnName = "default";
			m_defaultDescriptionName = "defaultDesc";
		}

		public void setId(string id)
		{
			m_id = id;
		}

		public void setName(string name)
		{
			m_strName = name;
		}

		// Writes to the text slot of the "default" column, creating that entry if it is absent.
		[LineNumberTable(new byte[] { 161, 17, 103, 104 })]
		public void setText(string text)
		{
			string column = getDefaultColumnName();
			setText(column, text);
		}

		public string getName()
		{
			return m_strName;
		}

		// Creates the map on the first call, then returns the entry for the column, adding an
		// empty one if none exists. Getters use this path too, so reading an unknown column adds
		// it and it later appears in ToString.
		[LineNumberTable(new byte[] { 160, 225, 107, 171, 146, 102, 103, 174 })]
		private ColumnContent getColumnContent(string column)
		{
			if (((m_columnContent == null)))
			{
				m_columnContent = new HashMap();
			}
			ColumnContent columnContent = (ColumnContent)m_columnContent.get(column);
			if (((columnContent == null)))
			{
				columnContent = new ColumnContent(this);
				m_columnContent.put(column, columnContent);
			}
			return columnContent;
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string getDefaultColumnName()
		{
			return m_defaultColumnName;
		}

		[LineNumberTable(314)]
		public string getText(string columnName)
		{
			return getColumnContent(columnName).m_text;
		}

		[LineNumberTable(new byte[] { 160, 211, 109 })]
		public void setText(string columnName, string text)
		{
			getColumnContent(columnName).m_text = text;
		}

		[LineNumberTable(427)]
		public string getImageURL(string columnName)
		{
			return getColumnContent(columnName).m_imageURL;
		}

		[LineNumberTable(new byte[] { 161, 78, 109 })]
		public void setImageURL(string columnName, string imageUrl)
		{
			getColumnContent(columnName).m_imageURL = imageUrl;
		}

		// The number becomes id, name and text alike; for example 42 gives "42" for all three.
		[LineNumberTable(new byte[] { 61, 103 }), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static LineElement createWithId(int id)
		{
			string idText = Integer.ToString(id);
			return createWithIdNameText(idText, idText, idText);
		}

		// Uses the same string as id, name and default-column text.
		[LineNumberTable(122)]
		public static LineElement createWithId(string id)
		{
			return createWithIdNameText(id, id, id);
		}

		// Joins the parts with no separator, so ("row", 3) gives "row3", which is then used as id,
		// name and text.
		[LineNumberTable(new byte[] { 82, 127, 3 })]
		public static LineElement createWithIdConcat(string id, int idI)
		{
			id = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(LineElement).TypeHandle)).append(id).append(idI).resolveAndRelease();
			return createWithIdText(id, id);
		}

		// Same as the int overload, but with two strings; ("a", "b") gives "ab".
		[LineNumberTable(new byte[] { 93, 127, 3 })]
		public static LineElement createWithIdConcat(string id, string id2)
		{
			id = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(LineElement).TypeHandle)).append(id).append(id2).resolveAndRelease();
			return createWithIdText(id, id);
		}

		[LineNumberTable(new byte[] { 104, 127, 9 })]
		public static LineElement createWithIdConcat(string id, string id2, string id3)
		{
			id = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(LineElement).TypeHandle)).append(id).append(id2).append(id3).resolveAndRelease();
			return createWithIdText(id, id);
		}

		[LineNumberTable(new byte[] { 115, 127, 15 })]
		public static LineElement createWithIdConcat(string id, string id2, string id3, string id4)
		{
			id = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(LineElement).TypeHandle)).append(id).append(id2).append(id3).append(id4).resolveAndRelease();
			return createWithIdText(id, id);
		}

		[LineNumberTable(new byte[] { 126, 127, 22 })]
		public static LineElement createWithIdConcat(string id, string id2, string id3, string id4, string id5)
		{
			id = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(LineElement).TypeHandle)).append(id).append(id2).append(id3).append(id4).append(id5).resolveAndRelease();
			return createWithIdText(id, id);
		}

		// Name is set equal to the id, and the text goes to the default column.
		[LineNumberTable(188)]
		public static LineElement createWithIdText(string id, string text)
		{
			return createWithIdNameText(id, id, text);
		}

		// Falls back to the name when no id is set. The factories set both, so the two differ only
		// after setId(null) or a separate setName.
		[LineNumberTable(new byte[] { 160, 106, 107, 135 })]
		public string getId()
		{
			if ((m_id != null))
			{
				return m_id;
			}
			return getName();
		}

		public virtual void setIndex(int index)
		{
			m_index = index;
		}

		public virtual int getIndex()
		{
			return m_index;
		}

		// The widening to int and the cast back leave the value unchanged.
		public virtual void setTypeSignature(byte type)
		{
			int typeCode = (type);
			m_type = (byte)typeCode;
		}

		public virtual byte getTypeSignature()
		{
			return m_type;
		}

		public object getCustomObject()
		{
			return m_customObject;
		}

		public void setCustomObject(object obj)
		{
			m_customObject = obj;
		}

		public ICommandSequence getCommandSequence()
		{
			return m_commandSequence;
		}

		public void setCommandSequence(ICommandSequence sequence)
		{
			m_commandSequence = sequence;
		}

		// Fills the column's description slot. This is separate from the text slot that
		// setDescription(text) uses.
		[LineNumberTable(new byte[] { 160, 216, 109 })]
		public virtual void setDescription(string columnName, string text)
		{
			getColumnContent(columnName).m_description = text;
		}

		[LineNumberTable(335)]
		public virtual string getDescription(string columnName)
		{
			return getColumnContent(columnName).m_description;
		}

		[LineNumberTable(355)]
		public IDisplayElement getUiElement(string columnName)
		{
			return getColumnContent(columnName).m_uiElement;
		}

		[LineNumberTable(new byte[] { 160, 252, 109 })]
		public void setUiElement(string columnName, IDisplayElement uiElement)
		{
			getColumnContent(columnName).m_uiElement = uiElement;
		}

		[LineNumberTable(new byte[] { 161, 6, 103 })]
		public string getText()
		{
			string column = getDefaultColumnName();
			return getText(column);
		}

		// Stores the text in the text slot of "defaultDesc", not in its description slot. So
		// getDescription("defaultDesc") does not return this value; getText("defaultDesc") does.
		[LineNumberTable(new byte[] { 161, 28, 109 })]
		public void setDescription(string text)
		{
			setText(m_defaultDescriptionName, text);
		}

		[LineNumberTable(408)]
		public string getDescription()
		{
			return getText(m_defaultDescriptionName);
		}

		// Returns null until setSortingObject has been called for that column.
		[LineNumberTable(432)]
		public virtual System.IComparable getSortingObject(string columnName)
		{
			return getColumnContent(columnName).m_sortingObject;
		}

		[LineNumberTable(new byte[] { 161, 67, 109 })]
		public virtual void setSortingObject(string columnName, System.IComparable sortingObject)
		{
			getColumnContent(columnName).m_sortingObject = sortingObject;
		}

		[LineNumberTable(new byte[] { 161, 88, 135 })]
		public string getImageURL()
		{
			string column = getDefaultColumnName();
			return getImageURL(column);
		}

		[LineNumberTable(new byte[] { 161, 100, 103, 104 })]
		public void setImageURL(string imageUrl)
		{
			string column = getDefaultColumnName();
			setImageURL(column, imageUrl);
		}

		// The row is always a leaf: each call returns a new empty array, and isFolder is always
		// false.
		[LineNumberTable(481)]
		public ILineElement[] getChildren()
		{
			return new ILineElement[0];
		}

		public bool isFolder()
		{
			return false;
		}

		public void setClientJavascriptFunction(string functionName)
		{
			m_clientJavascriptFunction = functionName;
		}

		public string getClientJavascriptFunction()
		{
			return m_clientJavascriptFunction;
		}

		// Writes "Name: " and the name, then a separator line, then one "column = text" line per
		// column. Columns come in HashMap iteration order, so their order is not fixed. Columns
		// created only by reads are listed too.
		[LineNumberTable(new byte[] { 161, 141, 149, 108, 109, 140, 107, 156, 115, 110, 142, 137, 108, 110, 236, 56, 235, 76 })]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			BiStringBuilder biStringBuilder = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(LineElement).TypeHandle), 1000);
			biStringBuilder.append("Name: ");
			biStringBuilder.append(m_strName);
			biStringBuilder.append("\r\n==========================\r\n");
			if ((m_columnContent != null))
			{
				foreach (MapEntry mapEntry in ((MapEntry[])m_columnContent.entrySet().toArray(new MapEntry[0])))
				{
					string columnName = (string)mapEntry.getKey();
					ColumnContent columnContent = (ColumnContent)mapEntry.getValue();
					biStringBuilder.append(columnName);
					biStringBuilder.append(" = ");
					biStringBuilder.append(columnContent.m_text);
					biStringBuilder.append("\r\n");
				}
			}
			return biStringBuilder.resolveAndRelease();
		}

		// Holds the per-column values of a row; every field is null until it is set.
		[SourceFile("LineElement.java"), InnerClass(null, 0)]
		internal sealed class ColumnContent : Object
		{
			internal string m_text;

			internal string m_description;

			internal IDisplayElement m_uiElement;

			internal string m_imageURL;

			internal System.IComparable m_sortingObject;

			/// <summary>
			/// Points back to the LineElement that created this entry.
			/// </summary>
			[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
			internal LineElement m_lineElement;

			[LineNumberTable(25)]
			internal ColumnContent(LineElement lineElement)
			{
				m_lineElement = lineElement;
			}
		}
	}
}
