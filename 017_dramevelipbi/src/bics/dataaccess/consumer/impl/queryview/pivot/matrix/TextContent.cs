/*
 * Wraps one display element behind a getter and a setter that ignores null.
 */
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix
{
	[global::IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.ITextContent"})]
	public class TextContent : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.ITextContent
	{
		// Null until the first non-null setTextContent call.
		private dramevel.ip.bi.@base.application.display.element.IDisplayElement textContent;
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 161, 134 })]
		public TextContent()
		{
		}
		
		public virtual void setTextContent(dramevel.ip.bi.@base.application.display.element.IDisplayElement textContent)
		{
			// A null argument is ignored rather than clearing the field. Once set, the element can
			// be replaced but not removed.
			if (textContent != null)
			{
				this.textContent = textContent;
			}
		}
		
		public virtual dramevel.ip.bi.@base.application.display.element.IDisplayElement getTextContent()
		{
			return this.textContent;
		}
		
		
	}
}
