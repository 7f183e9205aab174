/*
 * Mutable holder for an operation name and a list of receiver contexts. createBOReceiverContext
 * only builds a new context and does not add it to the list.
 */
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    internal sealed class OBNReceiverParameters : Object, IOBNReceiverParameters
    {
        private readonly List contexts;
        private string operation;

        internal OBNReceiverParameters()
        {
            contexts = new ArrayList();
        }

        public string getOBNOperation()
        {
            return operation;
        }

        public void setOBNOperation(string operation)
        {
            this.operation = operation;
        }

        /// <summary>
        /// Returns the internal list itself, not a copy, so changes made by a caller show up in
        /// later calls.
        /// </summary>
        public List getBOContexts()
        {
            return contexts;
        }

        public IBOReceiverContext createBOReceiverContext()
        {
            return new BOReceiverContext();
        }
    }
}
