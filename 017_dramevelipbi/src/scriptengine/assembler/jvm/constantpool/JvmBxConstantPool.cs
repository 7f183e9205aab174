using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IKVM.Attributes;
namespace dramevel.ip.bi.scriptengine.assembler.jvm.constantpool
{
	/// <summary>
	/// the constant pool, with reference resolution map and all
	/// problem: references like "aconst_string 2" are resolved indirectly through the refRef map! We need this
	///          indirections for listing! 
	/// </summary>
	public class JvmBxConstantPool : dramevel.ip.bi.scriptengine.assembler.jvm.fragments.JvmBxRaw
	{
		/// <summary>
		/// Indexed by the REF_* constants below, so it holds exactly the twelve slots 0 to 11; slot
		/// 0 (REF_NONE) is overwritten by every unreferenced add and carries no meaning.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int[] m_refRef;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.scriptengine.assembler.jvm.fragments.JvmBxContainer m_container;

		public const int REF_NONE = 0;

		public const int REF_CODE = 1;

		public const int REF_LINE_NUMBER_TABLE = 2;

		public const int REF_LOCALE_VAR_TABLE = 3;

		public const int REF_THIS = 4;

		public const int REF_SOURCE_FILE = 5;

		public const int REF_INIT = 6;

		public const int REF_EMPTY_PARAMETER = 7;

		public const int REF_DEFAULT_CONSTRUCTOR_SIGNATURE = 8;

		public const int REF_SUPER_CLASS_NAME = 9;

		public const int REF_CURRENT_CLASS_NAME = 10;

		public const int REF_CURRENT_CLASS_REF = 11;

		/// <summary>
		/// maps a refRef to the count of the constant pool entry stored for it
		/// </summary>
		[LineNumberTable(98)]
		public virtual int resolveRefRef([In] int refRef)
		{
			// Returns 0 for a slot that was never filled, and throws for a refRef outside 0 to 11.
			return m_refRef[refRef];
		}

		/// <summary>
		/// adds a constant(pool) item that has no reference (this number is continuously resolved by count) 
		/// </summary>
		[LineNumberTable(107)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int @add([In] dramevel.ip.bi.scriptengine.assembler.jvm.constantpool.IJvmBxConstant constantElement)
		{
			// Uses slot REF_NONE, so the entry is only reachable through the returned count.
			return @add(0, constantElement);
		}

		/// <summary>
		/// adds a constant(pool) item and stores it's count in the refRef table
		/// </summary>
		[LineNumberTable(new byte[]
		                 {
		                 67, 108,	108, 105
		                 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int @add([In] int refRef, [In] dramevel.ip.bi.scriptengine.assembler.jvm.constantpool.IJvmBxConstant constantElement)
		{
			// The entry is appended first so that the size read next is its own 1-based count,
			// e.g. the third added entry gets count 3.
			m_container.@add(constantElement);
			int containerSize = m_container.getContainerSize();
			// A later add with the same refRef replaces the mapping; the earlier entry stays in
			// the container.
			m_refRef[refRef] = containerSize;
			return containerSize;
		}

		/// <summary>
		/// creates a refRef for the class with this name
		/// </summary>
		[LineNumberTable(new byte[]
		                 {
		                 89, 109,	109, 105
		                 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int addClassConstantRef([In] int refRef, [In] string className)
		{
			// The class entry points at its name, so the UTF-8 entry must be added before it to
			// know its count.
			int count = @add(new JvmBxConstantUtf8(className));
			int classRef = @add(new JvmBxConstantClass(count));
			// Only the class entry is recorded under refRef; the name entry is stored under
			// REF_NONE.
			m_refRef[refRef] = classRef;
			return classRef;
		}

		/// <summary>
		/// constructor, only prefills the reference mapper and the container has to be filled just the same
		/// </summary>
		[LineNumberTable(new byte[]
		                 {
		                 159, 152, 232, 125,
		                 237, 69, 235, 159,
		                 190
		                 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JvmBxConstantPool()
		{
			// One slot per REF_* constant, 0 to 11.
			this.m_refRef = new int[12];
			this.m_container = new dramevel.ip.bi.scriptengine.assembler.jvm.fragments.JvmBxContainer();
		}

		/// <summary>
		/// the fixed, global references
		/// </summary>
		[LineNumberTable(new byte[]
		                 {
		                 32, 114,
		                 114, 114,
		                 114, 114,
		                 114, 114,
		                 111
		                 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void fillWithGlobalConstants()
		{
			// Run on an empty pool these take counts 1 to 8 in this order, matching their refRefs;
			// slots 9 to 11 are left for the class-name references.
			this.@add(1, new JvmBxConstantUtf8("Code"));
			this.@add(2, new JvmBxConstantUtf8("LineNumberTable"));
			this.@add(3, new JvmBxConstantUtf8("LocaleVariableTable"));
			this.@add(4, new JvmBxConstantUtf8("this"));
			this.@add(5, new JvmBxConstantUtf8("SourceFile"));
			int initRef = this.@add(6, new JvmBxConstantUtf8("<init>"));
			int signatureRef = this.@add(7, new JvmBxConstantUtf8("()V"));
			// Depends on the two counts returned just above, so this line must stay after them.
			this.@add(8, new JvmBxConstantNameAndTypeRef(initRef, signatureRef));
		}
		/// <summary>
		/// creates a class constant, not referrable
		/// </summary>
		[LineNumberTable(129)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int addClassConstantRef([In] string className)
		{
			// Passes REF_NONE, so the class is added without a lookup entry.
			return this.addClassConstantRef(0, className);
		}

		/// <summary>
		/// Creates (and adds) bytecode for a string constant 
		/// <param name="value">the string constant on bytecode level</param>
		/// </summary>
		[LineNumberTable(new byte[]
		                 {
		                 101, 109,
		                 109
		                 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int addStringConstantRef([In] string value)
		{
			// The string entry refers to the UTF-8 entry's count, which must therefore be added
			// first.
			int count = @add(new JvmBxConstantUtf8(value));
			int stringRef = @add(new JvmBxConstantStringRef(count));
			return stringRef;
		}

		/// <summary>
		/// returns the byte code of the AST after resolving all references
		/// </summary>
		[LineNumberTable(new byte[]
		                 {
		                 108, 135,
		                 102, 110,
		                 146, 108,
		                 167
		                 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte[] getBytecode()
		{
			// The result is cached after the first call, so entries added afterwards do not reach
			// the output.
			byte[] array = base.getBytecode();
			if (array == null)
			{
				int containerSize = m_container.getContainerSize();
				// Prepends the pool count as size + 1, e.g. 8 entries give 9, because entries are
				// numbered from 1.
				m_container.insert(0, new dramevel.ip.bi.scriptengine.assembler.jvm.fragments.JvmBxU2(containerSize + 1));
				array = m_container.getBytecode();
				setBytecode(array);
			}
			return array;
		}
	}
}
