/*
 * An immutable table-design cell style made of a style id, a background color, a font style and a
 * flag marking placeholder styles. Styles come from three places: the nested builder, which
 * carries explicit colors and options; the nested empty-style holder, which yields white
 * background, black regular size-8 font and sets the flag; or the internal constructors. Both
 * build() methods register the new style with the table design manager's style manager before
 * returning it. serialize writes the style's type and name as attributes, then its color, an
 * optional no-definition marker and a nested FONT_STYLE node filled by the font style.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.style
{

	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle" }), Modifiers(Modifiers.Super)]
	public sealed class TdCellStyle : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdStyleIdentifiable
	{
		[Modifiers(Modifiers.Protected | Modifiers.Final)]
		protected internal dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdStyleId id;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.awt.Color cellColor;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private TdCellStyleFont fontStyle;
		// True only for styles built from defaults rather than supplied values. serialize emits
		// NO_STYLE_DEFINITION only when it is set.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool noDefinition;

		public java.awt.Color getCellColor()
		{
			return cellColor;
		}

		public TdCellStyleFont getFontStyle()
		{
			return fontStyle;
		}

		[LineNumberTable(new byte[] { 159, 166, 104, 108, 108, (byte)127, 4, (byte)103 }), MethodImpl(MethodImplOptions.NoInlining)]
		private TdCellStyle(TdCellStyle.TdCellStyleBuilder builder)
		{
			id = TdCellStyle.TdCellStyleBuilder.accessId(builder);
			cellColor = TdCellStyle.TdCellStyleBuilder.accessCellColor(builder);
			// The font is assembled from the builder's bold, italic, font color and size. The size
			// is 8 unless setFontSize was called.
			fontStyle = new TdCellStyleFont(TdCellStyle.TdCellStyleBuilder.accessBold(builder), TdCellStyle.TdCellStyleBuilder.accessItalic(builder), TdCellStyle.TdCellStyleBuilder.accessFontColor(builder), TdCellStyle.TdCellStyleBuilder.accessFontSize(builder));
			noDefinition = false;
		}

		[LineNumberTable(new byte[] { 159, 173, 104, 109, 103, 104, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal TdCellStyle(string name, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdStyleType styleType, java.awt.Color cellColor, TdCellStyleFont fontStyle)
		{
			id = new dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdStyleId(name, styleType);
			this.cellColor = cellColor;
			this.fontStyle = fontStyle;
			noDefinition = false;
		}

		[LineNumberTable(new byte[] { 159, 180, 104, 109, 122, 118, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal TdCellStyle(string name, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdStyleType styleType)
		{
			id = new dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdStyleId(name, styleType);
			// Placeholder defaults: white background, black non-bold non-italic font at size 8.
			// The empty-style constructor uses the same values.
			cellColor = new java.awt.Color(255, 255, 255);
			fontStyle = new TdCellStyleFont(false, false, new java.awt.Color(0, 0, 0), 8);
			noDefinition = true;
		}

		[LineNumberTable(new byte[] { 159, 187, 104, 108, 122, 118, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
		public TdCellStyle(TdCellStyle.TdCellStyleEmpty emptyStyle)
		{
			// Only the id is taken from the empty-style holder. Registration with the style
			// manager is left to TdCellStyleEmpty.build().
			id = TdCellStyle.TdCellStyleEmpty.accessId(emptyStyle);
			cellColor = new java.awt.Color(255, 255, 255);
			fontStyle = new TdCellStyleFont(false, false, new java.awt.Color(0, 0, 0), 8);
			noDefinition = true;
		}

		public dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdStyleId getStyleId()
		{
			return id;
		}

		public bool isNoDefinition()
		{
			return noDefinition;
		}

		[LineNumberTable(new byte[] { 29, 127, 1, 123, 124, 107, 145, 107, 112, 139, 108, 102 }), MethodImpl(MethodImplOptions.NoInlining)]
		public void serialize(dramevel.ip.bi.@base.service.xml.IDomWriter writer)
		{
			// The subType and name attributes go on the current node before any child element is
			// added.
			writer.addNodeAttribute(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.subType.ToString(), id.getStyleType().ToString());
			writer.addNodeAttribute(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.name.ToString(), id.getName());
			// getRGB packs alpha, red, green and blue into one int, then widens it to long. The
			// default opaque white is 0xFFFFFFFF, which is -1 as a signed int and so is written as
			// -1.
			writer.addElement(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.COLOR.ToString(), (long)getCellColor().getRGB());
			if (noDefinition)
			{
				writer.addElement(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.NO_STYLE_DEFINITION.ToString(), true);
			}
			// Opens the FONT_STYLE child node. The font writes into it and nodeCompleted closes
			// it, so these calls must stay paired and in this order.
			writer.addNode("FONT_STYLE");
			object x = getFontStyle();
			// A null font style fails this type test, so serialize throws IllegalStateException
			// rather than writing an empty FONT_STYLE node.
			if (!(x is TdCellStyleFont))
			{
				throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException());
			}
			((TdCellStyleFont)x).serialize(writer);
			writer.nodeCompleted();
		}

		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle.ITdCellStyleFont dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle.getFontStyle()
		{
			return this.getFontStyle();
		}

		[LineNumberTable(24), MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Synthetic)]
		internal TdCellStyle(TdCellStyle.TdCellStyleBuilder builder, TdCellStyle unused) : this(builder)
		{
		}

		[InnerClass(null, Modifiers.Static)]
		[SourceFile("TdCellStyle.java")]
		public sealed class TdCellStyleEmpty : java.lang.Object
		{
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager;
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdStyleId id;

			[LineNumberTable(97), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdStyleId accessId(TdCellStyle.TdCellStyleEmpty emptyStyle)
			{
				return emptyStyle.id;
			}

			[LineNumberTable(new byte[] { 49, 104, 103, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
			internal TdCellStyleEmpty(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdStyleId id)
			{
				this.tableDesignManager = tableDesignManager;
				this.id = id;
			}

			[LineNumberTable(new byte[] { 56, 103, 113 }), MethodImpl(MethodImplOptions.NoInlining)]
			public TdCellStyle build()
			{
				// Each call creates and registers a separate style object. Calling it twice with
				// one holder adds two styles that share the same id.
				TdCellStyle style = new TdCellStyle(this);
				tableDesignManager.getStyleManager().addStyle(style);
				return style;
			}
		}

		[SourceFile("TdCellStyle.java")]
		[InnerClass(null, Modifiers.Static)]
		[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle$ITdCellStyleBuilder" })]
		internal sealed class TdCellStyleBuilder : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle.ITdCellStyleBuilder
		{
			private bool isItalic;
			private int fontSize;
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager;
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdStyleId id;
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private java.awt.Color cellColor;
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private java.awt.Color fontColor;
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private bool isBold;

			// Static accessors through which the outer style's private constructor reads the
			// builder's private fields.
			[Modifiers(Modifiers.Static | Modifiers.Synthetic), LineNumberTable(120)]
			internal static dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdStyleId accessId(TdCellStyle.TdCellStyleBuilder builder)
			{
				return builder.id;
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic), LineNumberTable(122)]
			internal static java.awt.Color accessCellColor(TdCellStyle.TdCellStyleBuilder builder)
			{
				return builder.cellColor;
			}

			[LineNumberTable(126), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static bool accessBold(TdCellStyle.TdCellStyleBuilder builder)
			{
				return builder.isBold;
			}

			[LineNumberTable(128), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static bool accessItalic(TdCellStyle.TdCellStyleBuilder builder)
			{
				return builder.isItalic;
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic), LineNumberTable(124)]
			internal static java.awt.Color accessFontColor(TdCellStyle.TdCellStyleBuilder builder)
			{
				return builder.fontColor;
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic), LineNumberTable(130)]
			internal static int accessFontSize(TdCellStyle.TdCellStyleBuilder builder)
			{
				return builder.fontSize;
			}

			// Returns the same builder so calls can be chained before build().
			public TdCellStyle.TdCellStyleBuilder setItalic(bool italic)
			{
				isItalic = italic;
				return this;
			}

			[LineNumberTable(new byte[] { 93, 104, 113 }), MethodImpl(MethodImplOptions.NoInlining)]
			public TdCellStyle build()
			{
				// Creates the style and registers it with the manager's style manager. Repeated
				// calls register repeated styles.
				TdCellStyle style = new TdCellStyle(this, null);
				tableDesignManager.getStyleManager().addStyle(style);
				return style;
			}

			public TdCellStyle.TdCellStyleBuilder setFontSize(int fontSize)
			{
				// Stored without any range check, so zero or negative sizes pass through to the
				// font style.
				this.fontSize = fontSize;
				return this;
			}

			[LineNumberTable(new byte[] { 159, 109, 67, 232, 60, 135, 167, 103, 103, 103, 104, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
			internal TdCellStyleBuilder(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdStyleId id, java.awt.Color cellColor, java.awt.Color fontColor, bool bold)
			{
				// Defaults for the fields the constructor parameters do not cover.
				isItalic = false;
				fontSize = 8;
				this.tableDesignManager = tableDesignManager;
				this.id = id;
				this.cellColor = cellColor;
				this.fontColor = fontColor;
				isBold = bold;
			}

			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle.ITdCellStyleBuilder dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle.ITdCellStyleBuilder.setItalic(bool italic)
			{
				return setItalic(italic);
			}

			[LineNumberTable(1), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), MethodImpl(MethodImplOptions.NoInlining)]
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle.ITdCellStyleBuilder.build()
			{
				return this.build();
			}

			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(1)]
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle.ITdCellStyleBuilder dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle.ITdCellStyleBuilder.setFontSize(int fontSize)
			{
				return this.setFontSize(fontSize);
			}
		}
	}
}
