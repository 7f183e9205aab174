/*
 * Declares what a document source offers. Given a selection, it builds query properties, then runs
 * a document query from those properties and the same selection. It also exposes its configuration
 * and kind, and prepares a resource list. The nested Type class supplies the two kinds a source
 * can report.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.km.source
{
	using ThrowsAttribute = IKVM.Attributes.ThrowsAttribute;

	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;

	using InnerClassAttribute = IKVM.Attributes.InnerClassAttribute;

	using Modifiers = IKVM.Attributes.Modifiers;

	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;

	using SourceFileAttribute = IKVM.Attributes.SourceFileAttribute;

	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;

	using MethodImplAttribute = System.Runtime.CompilerServices.MethodImplAttribute;

	using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;

	using SpecialNameAttribute = System.Runtime.CompilerServices.SpecialNameAttribute;

	using IDocumentQueryProperties = dramevel.ip.bi.bics.dataaccess.consumer.km.selection.IDocumentQueryProperties;

	using IDocumentQueryResult = dramevel.ip.bi.bics.dataaccess.consumer.km.selection.IDocumentQueryResult;

	using ISelection = dramevel.ip.bi.bics.dataaccess.consumer.km.selection.ISelection;

	using Enumeration = dramevel.ip.bi.km.@base.Enumeration;

	[ImplementsAttribute(new string[] {"dramevel.ip.bi.bics.dataaccess.consumer.km.source.ISourceCapabilityEnabled"})]
	public interface IDocumentSource : ISourceCapabilityEnabled
	{
        // Returns the properties object that getDocumentQueryResult takes together with the same
        // selection.
        IDocumentQueryProperties getDocumentQueryProperties(ISelection @is);

		// The only member declared to throw BIKmBaseException.
		[Throws(new string[] {"dramevel.ip.bi.km.base.BIKmBaseException"})]
		IDocumentQueryResult getDocumentQueryResult(IDocumentQueryProperties idqp, ISelection @is);

		ISourceConfiguration getSourceConfiguration();

		Type getType();

		// The list carries strings, as its Signature attribute records.
		[Signature("(Ljava/util/ArrayList<Ljava/lang/String;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/km/selection/ISelection;Z)Lcom/sap/ip/bi/bics/dataaccess/consumer/km/IBIResourceList;")]
		IBIResourceList prepareList(java.util.ArrayList al, ISelection @is, bool b);

		[SourceFile("IDocumentSource.java")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		public class Type : Enumeration
		{
			internal static Type kmFolder;
			internal static Type external;

		    public static Type KM_FOLDER
		    {
		        [IKVM.Attributes.HideFromJava]
				get => kmFolder;
            }

		    public static Type EXTERNAL
		    {
		        [IKVM.Attributes.HideFromJava]
				get => external;
            }

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public static void fks()
			{
			}

			/// <summary>
			/// Both kinds are created once, when the class is first used: KM_FOLDER gets id 0 and
			/// EXTERNAL gets id 1.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				12, 235, 69
			})]
			static Type()
			{
				kmFolder = new Type(0);
				external = new Type(1);
			}

			/// <summary>
			/// Because the constructor is protected internal, further kinds beyond the two built-in
			/// ones can only come from subclasses or same-assembly code; the id is passed to the
			/// Enumeration base.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				23,
				103
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Type(int id) : base(id)
			{
			}
		}
	}
}
