using java.io;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.parser.generated;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.parser
{
    public class SelOptCountingCharStream : SimpleCharStream , ISelOptCharStream
    {
	    /**
	     * Default constructor
	     */
	    public SelOptCountingCharStream() : base(new StringReader(""))
	    {

	    }

        /**
	     * Sets the SelOptString for the next parsing token
	     *
	     * @param selOpt the SelOption to parse
	     */
        public virtual void setup(string selOpt)
        {
		    // ReInit resets the stream to the new text, letting one instance parse many selection
		    // strings in turn.
		    ReInit(new StringReader(selOpt));
	    }
    }

}
