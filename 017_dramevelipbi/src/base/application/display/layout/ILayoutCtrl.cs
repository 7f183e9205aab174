/*
 * Declares the contract for a layout control that is itself a display element, holds an ordered
 * set of inner-content items and carries one of two fixed orientation types. Content can be added
 * as an array, as one inner-content item or as a plain display element, and both single-item
 * overloads return an inner-content value. The nested Type class creates its two instances once in
 * its static constructor and exposes them only through read-only properties.
 */
namespace dramevel.ip.bi.@base.application.display.layout
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.display.control.IGenericCtrl" })]
	public interface ILayoutCtrl : dramevel.ip.bi.@base.application.display.control.IGenericCtrl, dramevel.ip.bi.@base.application.display.features.IFeatureReset, dramevel.ip.bi.@base.application.display.element.IDisplayElement, dramevel.ip.bi.@base.application.display.control.ILocalIdBase, dramevel.ip.bi.@base.application.display.control.ILocalId, dramevel.ip.bi.@base.application.display.control.IUniqueId
	{
		// Returns the contained items as an array, while size reports how many items there are.
		dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent[] getInnerContent();
		
		dramevel.ip.bi.@base.application.display.layout.ILayoutCtrl.Type getType();
		
		// The argument is expected to be one of the two Type instances, HORIZONTAL or VERTICAL.
		void setType(dramevel.ip.bi.@base.application.display.layout.ILayoutCtrl.Type ilct);
		
		int size();
		
		void add(dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent[] ilicarr);
		
		dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent add(dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent ilic);
		
		// Accepts a bare display element rather than an inner-content item, yet still returns an
		// inner-content value, unlike the array overload, which returns nothing.
		dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent add(dramevel.ip.bi.@base.application.display.element.IDisplayElement ide);
		
		bool hasValidContent();
		
		[global::IKVM.Attributes.SourceFileAttribute("ILayoutCtrl.java")]
		[global::IKVM.Attributes.InnerClassAttribute((string)null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static)]
		public class Type : dramevel.ip.bi.@base.constants.Constant
		{
			/// <summary>
			/// Assigned by the static constructor and read through HORIZONTAL; the same holds for
			/// the vertical field and VERTICAL.
			/// </summary>
			internal static dramevel.ip.bi.@base.application.display.layout.ILayoutCtrl.Type horizontal;
			
			internal static dramevel.ip.bi.@base.application.display.layout.ILayoutCtrl.Type vertical;
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public static void classInit()
			{
			}
			
			public static dramevel.ip.bi.@base.application.display.layout.ILayoutCtrl.Type HORIZONTAL
			{
				[global::IKVM.Attributes.HideFromJavaAttribute]
				get
				{
					return horizontal;
				}
			}
			
			/// <summary>
			/// The constructor is private, so only the static constructor below creates instances,
			/// and exactly two Type values exist.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 172, 103 })]
			private Type(string name) : base(name)
			{
			}
			
			public static dramevel.ip.bi.@base.application.display.layout.ILayoutCtrl.Type VERTICAL
			{
				[global::IKVM.Attributes.HideFromJavaAttribute]
				get
				{
					return vertical;
				}
			}
			
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 164, 239, 69 })]
			static Type()
			{
				// The string passed here is the name kept by the Constant base class.
				horizontal = new dramevel.ip.bi.@base.application.display.layout.ILayoutCtrl.Type("HORIZONTAL");
				vertical = new dramevel.ip.bi.@base.application.display.layout.ILayoutCtrl.Type("VERTICAL");
			}
		}
	}
}
