/*
 * Defines the contract for attaching documents and comments to result-set data cells, and for
 * reading, checking and removing them. It also covers write authorization, string context values
 * and mapping a resource id back to cells. The nested MimeType enum has three values: txt, pdf and
 * png, with ordinals 0 to 2. All three are created in its static constructor before the shared
 * values array is filled.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using java.io;
using java.util;
using java.lang;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.dataaccess.consumer.documents
{
	[Implements(new string[]{"dramevel.ip.bi.base.application.base.IObject"})]
public interface IDocumentApplication : IObject
	{
		// Mutating members report their outcome as a bool; what true and false mean is left to the
		// implementing class.
		bool addComment(IRsDataCell irdc, string s);

		// The document content arrives as a java.io InputStream with one of the three MimeType
		// values; getMimeType turns a string into such a value.
		bool addDocument(IRsDataCell irdc, InputStream @is, IDocumentApplication.MimeType idamt);

		IBIResourceList getDocument(IRsDataCell irdc);

		bool hasDocument(IRsDataCell irdc);

		bool removeDocument(IRsDataCell irdc);

		bool hasDocumentApplicationContext();

		IDocumentApplicationContext getDocumentApplicationContext();

		bool hasDocuments();

		// The list is a raw java.util.List; the attribute above records IRsDataCell as its element
		// type, so callers cast each element.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;>;")]
List getRsDataCellsWithDocuments();

		bool isWriteAuthorized();

		void setContextValue(string s1, string s2);

		void removeContextValue(string s);

		[Signature("(I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;>;")]
List getRsDataCellByIBiResourceId(int i);

		IDocumentApplication.MimeType getMimeType(string s);

		bool isDocumentable(IRsDataCell irdc);

		IDocumentApplicationTagHandler getDocumentApplicationTagHandler();

		bool hasDocumentApplicationTag();

		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/documents/IDocumentApplication$MimeType;>;")]
		[SourceFile("IDocumentApplication.java")]
public sealed class MimeType : java.lang.Enum 
		{
			
			/// <summary>
			/// The three instance fields are assigned only in the static constructor and are read
			/// back through the txt, pdf and png properties.
			/// </summary>
			internal static MimeType txtInstance;
			
			internal static MimeType pdfInstance;
			
			internal static MimeType pngInstance;
			
			/// <summary>
			/// Holds the constants in declaration order; only values() reads it, and only through a
			/// copy.
			/// </summary>
			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
			private static MimeType[] allValues;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable((ushort) 1)]
public static MimeType[] values()
			{
				MimeType[] source = allValues;
				int length;
				// The copy stops a caller writing into the result from changing the shared array;
				// setting copy[0] to null still leaves txt first on the next call.
				MimeType[] copy = new MimeType[length = source.Length];
				System2.arraycopy((object) source, 0, (object) copy, 0, length);
				return copy;
			}

			[LineNumberTable((ushort) 26)]
[MethodImpl(MethodImplOptions.NoInlining)]
private MimeType(string name, int ordinal) : base(name, ordinal)
			{
				GC.KeepAlive(this);
			}

    public static MimeType txt
			{
				[HideFromJava]
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
get
				{
					return txtInstance;
				}
			}

    public static MimeType pdf
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				[HideFromJava]
get
				{
					return pdfInstance;
				}
			}

    public static MimeType png
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				[HideFromJava]
get
				{
					return pngInstance;
				}
			}

			[LineNumberTable(new byte[]{159, 170, 171, 133, 171, 133, 171, 229, 49})]
static MimeType()
			{
				// The name given here is what valueOf matches, and the ordinal is the position in
				// allValues.
				txtInstance = new MimeType("txt", 0);
				pdfInstance = new MimeType("pdf", 1);
				pngInstance = new MimeType("png", 2);
				// The array is built from the properties, so it must come after the three
				// assignments above, or it would hold nulls.
				allValues = new MimeType[]{txt, pdf, png};
			}

			[LineNumberTable((ushort) 1)]
[MethodImpl(MethodImplOptions.NoInlining)]
public static MimeType valueOf(string s)
			{
				// Delegates to java.lang.Enum.valueOf for the MimeType class, so only the exact
				// names "txt", "pdf" or "png" succeed; any other name throws
				// IllegalArgumentException, and null throws NullPointerException.
				return (MimeType) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MimeType).TypeHandle), s);
			}
		}
	}
}
