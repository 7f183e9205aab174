/*
 * Holds one display element together with the alignment and size settings a layout applies to it,
 * all kept as plain fields behind getters and setters. Every constructor runs reset first,
 * directly or through this(), so each instance starts from the same defaults. The fuller
 * constructors then overwrite the content, the full-width flag and the vertical alignment, and
 * reset can be called again later to return an instance to those defaults.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.element;
using dramevel.ip.bi.@base.application.display.features;

namespace dramevel.ip.bi.@base.application.display.layout.impl
{

	[Implements(new string[] {"dramevel.ip.bi.base.application.display.layout.ILayoutInnerContent"})]
	public class LayoutInnerContent : java.lang.Object
	, ILayoutInnerContent
	, IFeatureReset
	, IAttributeContent
	, IAttributeVAlign
	, IAttributeHAlign
	, IAttributeWidthByPixel
	, IAttributeHasFullWidth
	, IAttributeHeightByPixel
	, IAttributeHasFullHeight
	{
		private IDisplayElement m_content;
		private bool m_hasFullWidth;
		private GenericAlignment m_vAlign;
		private GenericAlignment m_hAlign;
		// Width and height stay at -1 from reset until setWidth or setHeight stores another value,
		// and no range is checked on set.
		private int m_width;
		private int m_height;
		private bool m_hasFullHeight;
		[LineNumberTable(new byte[] { 1, 104, 102 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LayoutInnerContent()
		{
			// reset is virtual, so a subclass override runs here, before that subclass's own
			// constructor body.
			reset();
		}

		public virtual void setContent(IDisplayElement content)
		{
			m_content = content;
		}

		// The two alignments differ by default, vertical CENTER and horizontal BEGIN, and the
		// one-argument constructor overrides only the vertical one.
		[LineNumberTable(new byte[] { 43, 135, 107, 139, 103, 135, 103, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void reset()
		{
			m_content = null;
			m_vAlign = GenericAlignment.CENTER;
			m_hAlign = GenericAlignment.BEGIN;
			m_width = -1;
			m_height = -1;
			m_hasFullWidth = false;
			m_hasFullHeight = false;
		}

		[LineNumberTable(new byte[] { 159, 127, 163, 104, 103, 103, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LayoutInnerContent(IDisplayElement content, bool hasFullWidth, GenericAlignment vAlign) : this()
		{
			
			// The round trip from bool to int and back leaves the flag unchanged, so true stays
			// true.
			int fullWidth = hasFullWidth ? 1 : 0;
			m_content = content;
			m_hasFullWidth = ((uint) fullWidth != 0U);
			m_vAlign = vAlign;
		}

		public virtual GenericAlignment getHAlign()
		{
			return m_hAlign;
		}

		public virtual GenericAlignment getVAlign()
		{
			return m_vAlign;
		}

		// Passes BEGIN for vertical alignment, so new LayoutInnerContent(e) ends with both
		// alignments BEGIN, unlike the parameterless constructor whose vertical alignment stays
		// CENTER; both sizes remain -1.
		[LineNumberTable(new byte[] { 35, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LayoutInnerContent(IDisplayElement content) : this(content, false, GenericAlignment.BEGIN)
		{
		}

		public virtual IDisplayElement getContent()
		{
			return m_content;
		}

		public virtual void setVAlign(GenericAlignment alignment)
		{
			m_vAlign = alignment;
		}

		public virtual void setHAlign(GenericAlignment alignment)
		{
			m_hAlign = alignment;
		}

		// Goes through the virtual getter rather than the field, so a subclass overriding
		// getHAlign or getVAlign also changes the normalized result.
		[LineNumberTable(137)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual GenericAlignment getHAlignNormalized()
		{
			return getHAlign();
		}

		[LineNumberTable(142)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual GenericAlignment getVAlignNormalized()
		{
			return getVAlign();
		}

		public virtual int getWidth()
		{
			return m_width;
		}

		public virtual void setWidth(int width)
		{
			m_width = width;
		}

		public virtual bool hasFullWidth()
		{
			return m_hasFullWidth;
		}

		public virtual void setHasFullWidth(bool hasFullWidth)
		{
			int temp_0 = hasFullWidth ? 1 : 0;
			m_hasFullWidth = ((uint) temp_0 != 0U);
		}

		public virtual int getHeight()
		{
			return m_height;
		}

		public virtual void setHeight(int height)
		{
			m_height = height;
		}

		public virtual bool hasFullHeight()
		{
			return m_hasFullHeight;
		}

		public virtual void setHasFullHeight(bool hasFullHeight)
		{
			int temp_0 = hasFullHeight ? 1 : 0;
			m_hasFullHeight = ((uint) temp_0 != 0U);
		}
	}
}
