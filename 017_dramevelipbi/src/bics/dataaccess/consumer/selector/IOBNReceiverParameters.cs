/*
 * Holds an OBN operation string with a getter and a setter. createBOReceiverContext makes an
 * IBOReceiverContext, and getBOContexts returns a raw java.util.List whose signature records
 * IBOReceiverContext elements.
 */
using java.util;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    public interface IOBNReceiverParameters
    {
        string getOBNOperation();
        
        void setOBNOperation(string s);
        
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IBOReceiverContext createBOReceiverContext();
        
        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IBOReceiverContext;>;")]
        global::java.util.List getBOContexts();
    }
}
