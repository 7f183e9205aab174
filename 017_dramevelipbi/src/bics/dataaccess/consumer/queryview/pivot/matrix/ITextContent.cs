using dramevel.ip.bi.@base.application.display.element;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix
{

	/**
	 * the UI widget - this is a really fancy label display...
	 */
	public interface ITextContent
	{

	    /// <summary>
	    /// Attaches the display element that renders this text content.
	    /// </summary>
	    void setTextContent(IDisplayElement ide);
	    /// <summary>
	    /// Returns the element last given to setTextContent.
	    /// </summary>
	    IDisplayElement getTextContent();

	} // interface ITextContent
}
