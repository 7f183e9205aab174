/*
 * Keeps an ordered list of inner-content wrappers, each holding one display element, along with a
 * layout type that starts as HORIZONTAL. Content comes in through the add overloads. A bare
 * element is wrapped in a new LayoutInnerContent and passed to the wrapper overload, and the array
 * overload passes on each non-null entry the same way. Callers read the list through size,
 * getInnerContent, iterateOverChildren and hasValidContent. reset empties the list and puts the
 * type back to its default.
 */
using System;

namespace dramevel.ip.bi.@base.application.display.layout.impl
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.display.layout.ILayoutCtrl" })]
	public class LayoutCtrl : java.lang.Object, dramevel.ip.bi.@base.application.display.layout.ILayoutCtrl
	{
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 56, 109 })]
		public virtual dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent add(dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent content)
		{
			// The wrapper is appended as given, with no check for null or for an entry already in
			// the list. The return value is the same object that now sits in the list.
			this.m_innerContentList.add((object)content);
			return content;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 180, 232, 51, 235, 69, 235, 73 })]
		public LayoutCtrl() : base()
		{
			// HORIZONTAL is the default here and again in reset, so a reset control matches a new
			// one in type.
			this.m_type = dramevel.ip.bi.@base.application.display.layout.ILayoutCtrl.Type.HORIZONTAL;
			this.m_innerContentList = (global::java.util.List)(new global::java.util.ArrayList());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 185, 109 })]
		public virtual void iterateOverChildren(dramevel.ip.bi.@base.application.display.element.IDisplayProcessor processor)
		{
			// Hands the element of each entry in m_innerContentList to the processor, in list order.
			for (int index = 0; index < this.m_innerContentList.size(); index++)
			{
				dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent innerContent = (dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent)(object)this.m_innerContentList.get(index);
				// No null check is made on the element, so a wrapper whose element is null hands
				// null to the processor.
				processor.process(innerContent.getContent());
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 62, 102, 103 })]
		public virtual dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent add(dramevel.ip.bi.@base.application.display.element.IDisplayElement content)
		{
			// Returns the new wrapper, so the caller gets the object that was stored rather than
			// the element it passed in.
			dramevel.ip.bi.@base.application.display.layout.impl.LayoutInnerContent innerContent = new dramevel.ip.bi.@base.application.display.layout.impl.LayoutInnerContent();
			innerContent.setContent(content);
			// Appending goes through the wrapper overload, so both single-item add paths store
			// content the same way.
			return this.add((dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent)(object)innerContent);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 69, 112, 102, 8, 232, 69 })]
		public virtual void add(dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent[] innerLayout)
		{
			{
			dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent[] items = innerLayout;
			int count = items.Length;
			int index = 0;
			for (; index < count; index++)
			{
				dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent item = items[index];
				// Null entries are dropped. For example, {a, null, b} appends a and then b, and
				// size grows by 2. A null array itself fails on Length before any entry is added.
				if (item != null)
				{
					this.add(item);
				}
			}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 78, 107, 103, 107 })]
		public virtual void reset()
		{
			// The wrapper objects are left unchanged. They are only released from this control.
			this.m_innerContentList.clear();
			this.m_content = null;
			// This repeats the constructor default, so after reset getType returns HORIZONTAL
			// whatever setType stored.
			this.m_type = dramevel.ip.bi.@base.application.display.layout.ILayoutCtrl.Type.HORIZONTAL;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(135)]
		public virtual int size()
		{
			return this.m_innerContentList.size();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(140)]
		public virtual dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent[] getInnerContent()
		{
			// Passing a zero-length typed array makes toArray allocate a new ILayoutInnerContent
			// array of the list's size. Replacing slots in that array does not change the list,
			// but the wrapper objects are the same ones the list holds.
			return (dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent[])(object)(object[])this.m_innerContentList.toArray((object[])(new dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent[0]));
		}
		
		public virtual dramevel.ip.bi.@base.application.display.layout.ILayoutCtrl.Type getType()
		{
			return this.m_type;
		}
		
		public virtual void setType(dramevel.ip.bi.@base.application.display.layout.ILayoutCtrl.Type type)
		{
			this.m_type = type;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 110, 112, 130, 130, 103, 114, 135, 
			102, 226, 59, 242, 73 })]
		public virtual bool hasValidContent()
		{
			// An empty list returns false without entering the loop.
			if (this.m_innerContentList.size() == 0)
			{
				return false;
			}
			int hasContent = 0;
			for (int index = 0; index < this.m_innerContentList.size(); index++)
			{
				dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent innerContent = (dramevel.ip.bi.@base.application.display.layout.ILayoutInnerContent)(object)this.m_innerContentList.get(index);
				dramevel.ip.bi.@base.application.display.element.IDisplayElement element = innerContent.getContent();
				if (element != null)
				{
					// The loop does not stop at the first hit. The result is true if any wrapper
					// holds a non-null element. For example, [wrapper(null), wrapper(e)] gives
					// true, while [wrapper(null)] gives false.
					hasContent = 1;
				}
			}
			return hasContent != 0;
		}
		
		public virtual object getAttachedObject()
		{
			return null;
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
		
		public virtual string getId()
		{
			return null;
		}
		
		public virtual void setRoot(dramevel.ip.bi.@base.application.display.element.IDisplayElement lroot)
		{
		}
		
		// Changed only by setType, and set back to HORIZONTAL by the constructor and by reset.
		private dramevel.ip.bi.@base.application.display.layout.ILayoutCtrl.Type m_type;
		
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/base/application/display/layout/ILayoutInnerContent;>;")]
		[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)18)]
		private global::java.util.List m_innerContentList;
		
		private dramevel.ip.bi.@base.application.display.element.IDisplayElement m_content;
	}
}
