/*
 * Holds the settings of an image display control: main and alternative source, alternative text,
 * CSS class, image map, cursor, tooltip, tab-index and drag flags, three mouse and click actions,
 * and width and height extents. Most members simply store and return a field, and reset() puts
 * most of them back to the constructor's defaults so an instance can be reused. Binary content is
 * derived rather than stored. getBinarySource picks one source and accepts it only with one of two
 * scheme prefixes. hasBinaryContent and getBinaryContentType both depend on that choice, the
 * latter mapping the file extension to an image type.
 */
using System;
#pragma warning disable 109
namespace dramevel.ip.bi.@base.application.display.image.impl
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.display.image.IImageCtrl" })]
	public class ImageCtrl : java.lang.Object, dramevel.ip.bi.@base.application.display.image.IImageCtrl, dramevel.ip.bi.@base.application.display.control.IGenericCtrl, dramevel.ip.bi.@base.application.display.features.IFeatureReset, dramevel.ip.bi.@base.application.display.element.IDisplayElement, dramevel.ip.bi.@base.application.display.control.ILocalIdBase, dramevel.ip.bi.@base.application.display.control.ILocalId, dramevel.ip.bi.@base.application.display.control.IUniqueId, dramevel.ip.bi.@base.application.display.attributes.IAttributeHeight, dramevel.ip.bi.@base.application.display.attributes.IAttributeWidth, dramevel.ip.bi.@base.application.display.attributes.IAttributeCssClass
	{
		// Created once in the constructor and never reassigned; reset() clears the extent in place
		// through its own reset(), so an IExtend obtained earlier from getWidth stays the object
		// this control uses.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private
			| global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.@base.application.display.attributes.IExtend m_width;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private
			| global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.@base.application.display.attributes.IExtend m_height;
		// Drag is enabled by default: the constructor and reset() both set this to true, while the
		// tab-index flag defaults to false.
		private bool m_enableForDrag;
		private dramevel.ip.bi.@base.parameter.IAction m_onImageMouseOverAction;
		private dramevel.ip.bi.@base.parameter.IAction m_onImageMouseOutAction;
		private dramevel.ip.bi.@base.parameter.IAction m_onImageClickAction;
		private string m_src;
		private string m_altSrc;
		private string m_altText;
		private string m_cssClass;
		private string m_html;
		private string m_map;
		private bool m_isInTabIndex;
		private string cursor;
		private string toolTip;

		// Returns null, so getUniqueMapId builds its value from "map" and a null id; Java's
		// StringBuilder appends a null string as the text "null", giving "mapnull".
		public virtual string getId()
		{
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 108, 135, 102, 167, 102, 130, 127, 1, 130 })]
		private string getBinarySource()
		{
			string str = getAlternativeSrc();
			if (str == null)
			{
				str = getSrc();
			}
			if (str == null)
			{
				return null;
			}
			// The prefix test is case-sensitive, and a source with any other scheme counts as
			// having no binary content.
			if (java.lang.String.instancehelper_startsWith(str, "bwmimerep://") || java.lang.String.instancehelper_startsWith(str, "portalmime:///"))
			{
				return str;
			}
			return null;
		}

		public virtual string getAlternativeSrc()
		{
			return m_altSrc;
		}

		public virtual string getSrc()
		{
			return m_src;
		}

		// Each instance gets its own fresh width and height extents, which reset() later clears
		// but does not replace.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 51, 232, 159, 177, 235, 69, 235, 69, 
231, 160, 70 })]
		public ImageCtrl()
		{
			m_width = dramevel.ip.bi.@base.application.display.attributes.impl.Extend.create();
			m_height = dramevel.ip.bi.@base.application.display.attributes.impl.Extend.create();
			m_enableForDrag = true;
		}

		// Puts the control back into its freshly constructed state, except for the tooltip, which
		// is left as it was.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 59, 107, 107, 103, 103, 103, 103, 103, 103, 103, 103, 
103, 103, 103, 103, 103 })]
		public virtual void reset()
		{
			m_width.reset();
			m_height.reset();
			m_enableForDrag = true;
			m_onImageMouseOverAction = null;
			m_onImageMouseOutAction = null;
			m_onImageClickAction = null;
			m_src = null;
			m_altSrc = null;
			m_altText = null;
			m_cssClass = null;
			m_html = null;
			m_map = null;
			m_isInTabIndex = false;
			cursor = null;
		}

		public virtual void setSrc(string src)
		{
			m_src = src;
		}

		public virtual void setAlternativeSrc(string src)
		{
			m_altSrc = src;
		}

		public virtual string getToolTip()
		{
			return toolTip;
		}

		public virtual void setToolTip(string toolTip)
		{
			this.toolTip = toolTip;
		}

		// Plain store; the int round-trip gives back the same boolean.
		public virtual void setEnableForDrag(bool enable)
		{
			int s = (enable ? 1 : 0);
			m_enableForDrag = s != 0;
		}

		public virtual bool isEnabledForDrag()
		{
			return m_enableForDrag;
		}

		public virtual dramevel.ip.bi.@base.parameter.IAction getOnImageMouseOverAction()
		{
			return m_onImageMouseOverAction;
		}

		public virtual void setOnImageMouseOverAction(dramevel.ip.bi.@base.parameter.IAction action)
		{
			m_onImageMouseOverAction = action;
		}

		public virtual dramevel.ip.bi.@base.parameter.IAction getOnImageMouseOutAction()
		{
			return m_onImageMouseOutAction;
		}

		public virtual void setOnImageMouseOutAction(dramevel.ip.bi.@base.parameter.IAction action)
		{
			m_onImageMouseOutAction = action;
		}

		public virtual dramevel.ip.bi.@base.parameter.IAction getOnImageClickAction()
		{
			return m_onImageClickAction;
		}

		public virtual void setOnImageClickAction(dramevel.ip.bi.@base.parameter.IAction action)
		{
			m_onImageClickAction = action;
		}

		public virtual string getCssClass()
		{
			return m_cssClass;
		}

		public virtual void setCssClass(string cssClass)
		{
			m_cssClass = cssClass;
		}

		public virtual string getMap()
		{
			return m_map;
		}

		public virtual void setMap(string map)
		{
			m_map = map;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(435)]
		private string getUniqueMapId()
		{
			return new java.lang.StringBuilder("map").append(getId()).ToString();
		}

		public virtual string getAlternativeText()
		{
			return m_altText;
		}

		public virtual void setAlternativeText(string text)
		{
			m_altText = text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(450)]
		public virtual byte[] getBinaryContent()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 92, 135, 102, 130, 122, 102, 122, 134 })]
		public virtual dramevel.ip.bi.@base.application.display.image.IImageCtrl.Type getBinaryContentType()
		{
			string str = getBinarySource();
			if (str == null)
			{
				return null;
			}
			// Lowercasing with Locale.ENGLISH keeps the extension check independent of the default
			// locale, so ".JPG" matches ".jpg" everywhere.
			if (java.lang.String.instancehelper_endsWith(java.lang.String.instancehelper_toLowerCase(str, java.util.Locale.ENGLISH), ".jpg"))
			{
				return dramevel.ip.bi.@base.application.display.image.IImageCtrl.Type.JPG;
			}
			if (java.lang.String.instancehelper_endsWith(java.lang.String.instancehelper_toLowerCase(str, java.util.Locale.ENGLISH), ".gif"))
			{
				return dramevel.ip.bi.@base.application.display.image.IImageCtrl.Type.GIF;
			}
			if (java.lang.String.instancehelper_endsWith(java.lang.String.instancehelper_toLowerCase(str, java.util.Locale.ENGLISH), ".png"))
			{
				return dramevel.ip.bi.@base.application.display.image.IImageCtrl.Type.PNG;
			}
			// A binary source that ends in none of ".jpg", ".gif" or ".png" throws
			// instead of returning null; null is kept for "no binary source".
			throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException(new java.lang.StringBuilder("Assertion: Type of image is not supported: ").append(str).ToString()));
		}

		// True exactly when getBinaryContentType would not return null, though that method can
		// still throw for an unsupported extension.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(497)]
		public virtual bool hasBinaryContent()
		{
			if (getBinarySource() != null)
			{
				return true;
			}
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 132, 146, 108, 141, 107, 108, 173, 107, 108, 173 })]
		public override string ToString()
		{
			// The builder comes from a factory keyed by this class, and resolveAndRelease returns
			// the text and hands the builder back, so the builder must not be used after that
			// call.
			dramevel.ip.bi.util.builder.bi.BiStringBuilder biStringBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.@base.application.display.image.impl.ImageCtrl).TypeHandle), 10);
			biStringBuilder.append("Src:    ");
			// The main source is written unconditionally, while the alternative source and text
			// lines appear only when they are non-null.
			biStringBuilder.append(m_src);
			if (m_altSrc != null)
			{
				biStringBuilder.append("\r\nAltSrc: ");
				biStringBuilder.append(m_altSrc);
			}
			if (m_altText != null)
			{
				biStringBuilder.append("\r\nAltText: ");
				biStringBuilder.append(m_altText);
			}
			return biStringBuilder.resolveAndRelease();
		}

		public virtual dramevel.ip.bi.@base.application.display.attributes.IExtend getWidth()
		{
			return m_width;
		}

		public virtual dramevel.ip.bi.@base.application.display.attributes.IExtend getHeight()
		{
			return m_height;
		}

		public virtual bool isInTabIndex()
		{
			return m_isInTabIndex;
		}

		public virtual void setIsInTabIndex(bool isInTabIndex)
		{
			int s = (isInTabIndex ? 1 : 0);
			m_isInTabIndex = s != 0;
		}

		public virtual string getCursorCSSValue()
		{
			return cursor;
		}

		public virtual void setCursorCSSValue(string cursor)
		{
			this.cursor = cursor;
		}

		// No attached object, local id or root is kept: the setters below discard their argument
		// and the getters return null.
		public virtual object getAttachedObject()
		{
			return null;
		}

		// The image has no children, so the processor is never called.
		public virtual void iterateOverChildren(dramevel.ip.bi.@base.application.display.element.IDisplayProcessor processor)
		{
		}

		public virtual void setAttachedObject(object @object)
		{
		}

		public virtual void setLocalId(string localId)
		{
		}

		public virtual string getLocalId()
		{
			return null;
		}

		public virtual void setRoot(dramevel.ip.bi.@base.application.display.element.IDisplayElement lroot)
		{
		}
	}

}
#pragma warning restore 109
