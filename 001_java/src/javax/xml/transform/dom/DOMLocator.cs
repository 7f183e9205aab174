/*
 * A source locator that also gives the originating DOM node.
 */
namespace javax.xml.transform.dom
{
	public interface DOMLocator : SourceLocator
	{
		org.w3c.dom.Node getOriginatingNode();

	}

}
