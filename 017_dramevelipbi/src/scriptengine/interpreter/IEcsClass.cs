using System.Runtime.CompilerServices;

using IKVM.Attributes;
using java;

using java.lang;
using dramevel.ip.bi.scriptengine.parser;

namespace dramevel.ip.bi.scriptengine.interpreter
{
	/// <summary>
	/// Metadata of a script class: its name, declaration, kind of superclass and declared members.
	/// </summary>
	public interface IEcsClass
	{

		/// <summary> Returns the name of the scipt class.
		/// 
		/// </summary>
		/// <returns> The name of the scipt class.
		/// </returns>
		string getName();

		/// <summary> Returns the corresponding declaration of the class.
		/// 
		/// </summary>
		/// <returns> The declaration of the class.
		/// </returns>
		IEcsExpDeclareClass getClassDeclaration();

		/// <summary> Returns the superclass type of this class.
		/// 
		/// </summary>
		/// <returns> The class's superclass type.
		/// </returns>
		IEcsClass.SuperclassType getSuperclassType();

		/// <summary> Returns the CSG superclass object.
		/// 
		/// </summary>
		/// <returns> The superclass of this class.
		/// </returns>
		IEcsClass getScriptSuperclass();

		/// <summary> Returns the Java superclass object.
		/// 
		/// </summary>
		/// <returns> The superclass of this class.
		/// </returns>
		Class getNativeSuperclass();

		/// <summary> Returns a declared method for a certain name and parameter list.
		/// 
		/// </summary>
		/// <param name="s">The name of a declared method.
		/// </param>
		/// <param name="oarr">The list of parameters of a declared method.
		/// </param>
		/// <returns> The declared method, or null if not found.
		/// </returns>
		IEcsMethod getDeclaredMethod(string s, object[] oarr);

		/// <summary> Returns a declared variable for a certain name.
		/// 
		/// </summary>
		/// <param name="s">The name of a declared variable.
		/// </param>
		/// <returns> The declared variable, or null if not found.
		/// </returns>
		IEcsExpDeclareVariable getDeclaredVariable(string s);

		/// <summary> Returns true if the class is an array class.
		/// 
		/// </summary>
		/// <returns> Returns whether a class is an array class.
		/// </returns>
		bool isArray();

		/// <summary>
		/// Fixed set of three values; instances are only made in the static constructor, so compare
		/// them by reference.
		/// </summary>
		[InnerClass(null, Modifiers.Public | Modifiers.Final | Modifiers.Static)]
		[SourceFile("IEcsClass.java")]
		public sealed class SuperclassType : java.lang.Object
		{
			public static SuperclassType NATIVE
			{
				[HideFromJava]
				get
				{
					return IEcsClass.SuperclassType.nativeType;
				}
			}

			public static SuperclassType SCRIPT
			{
				[HideFromJava]
				get
				{
					return IEcsClass.SuperclassType.scriptType;
				}
			}

			public static SuperclassType NONE
			{
				[HideFromJava]
				get
				{
					return IEcsClass.SuperclassType.noneType;
				}
			}

			/// <summary>
			/// The three constants are created once when the type is first used; the constructor is
			/// private, so no others can exist.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 159, 170, 239, 69, 239, 69 })]
			static SuperclassType()
			{
				noneType = new SuperclassType("None");
				scriptType = new SuperclassType("Script");
				nativeType = new SuperclassType("Native");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 159, 182, 104, 103 })]
			private SuperclassType(string a) 
			{
				this.m_type = a;
			}

			/// <summary>
			/// Returns the display name given at creation, such as "Native" for NATIVE.
			/// </summary>
			[NameSig("toString", "()Ljava.lang.String;")]
			public override string ToString()
			{
				return this.m_type;
			}

			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private string m_type;

			internal static SuperclassType nativeType;

			internal static SuperclassType scriptType;

			internal static SuperclassType noneType;
		}
	}
}
