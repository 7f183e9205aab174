/*
 * Defines the contract for display attributes that hold a background image and a repeat mode.
 * Repeat is a closed set of four shared instances. The static constructor builds each instance
 * once, the properties hand back those same references, and ToString returns the label each was
 * built with. Callers can therefore compare modes by reference and use the label as text.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using java;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeBackgroundImg
	{
		string getBackgroundImage();

		void setBackgroundImage([In] string image);

		void setBackgroundImageRepeat([In] IAttributeBackgroundImg.Repeat repeat);

		IAttributeBackgroundImg.Repeat getBackgroundImageRepeat();

		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		[SourceFile("IAttributeBackgroundImg.java")]
		public sealed class Repeat : java.lang.Object
		{
			/// <summary>
			/// Empty; the four instances are set up by the static constructor instead.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public static void clinit()
			{
			}

			[LineNumberTable(new byte[] { 159, 185, 104, 103 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			private Repeat([In] string constant)
			{
				this.m_constant = constant;
			}

			[NameSig("toString", "()Ljava.lang.String;")]
			public override string ToString()
			{
				// Returns the label given at construction; for example, REPEAT_X yields "RepeatX".
				return this.m_constant;
			}

			[LineNumberTable(new byte[] { 159, 163, 239, 69, 239, 69, 239, 69 })]
			static Repeat()
			{
				// Each field is assigned here before any property can be read, so each property
				// returns the same object on every call.
				s_noRepeat = new IAttributeBackgroundImg.Repeat("NoRepeat");
				s_repeat = new IAttributeBackgroundImg.Repeat("Repeat");
				s_repeatX = new IAttributeBackgroundImg.Repeat("RepeatX");
				s_repeatY = new IAttributeBackgroundImg.Repeat("RepeatY");
			}

			public static Repeat NO_REPEAT
			{
				[HideFromJava]
				get { return s_noRepeat; }
			}

			
			public static global::dramevel.ip.bi.@base.application.display.attributes.IAttributeBackgroundImg.Repeat REPEAT
			{
				[HideFromJava]
				get
				{
					return global::dramevel.ip.bi.@base.application.display.attributes.IAttributeBackgroundImg.Repeat.s_repeat;
				}
			}

			public static Repeat REPEAT_X
			{
				[HideFromJava]
				get { return s_repeatX; }
			}

			public static Repeat REPEAT_Y
			{
				[HideFromJava]
				get { return s_repeatY; }
			}

			/// <summary>
			/// These fields are internal and not readonly, so code in the same assembly can
			/// reassign them, and the properties return whatever they currently hold.
			/// </summary>
			internal static global::dramevel.ip.bi.@base.application.display.attributes.IAttributeBackgroundImg.Repeat s_noRepeat;

			internal static global::dramevel.ip.bi.@base.application.display.attributes.IAttributeBackgroundImg.Repeat s_repeat;

			internal static global::dramevel.ip.bi.@base.application.display.attributes.IAttributeBackgroundImg.Repeat s_repeatX;

			internal static global::dramevel.ip.bi.@base.application.display.attributes.IAttributeBackgroundImg.Repeat s_repeatY;

			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private string m_constant;
		}
	}
}
