/*
 * Declares how messages of this package are produced. The addMessage overloads hand a message to
 * the producer and return nothing. The createMessage and createExceptionMessage overloads take the
 * same arguments and return the IMessage instead. Most overloads take a Level followed by one or
 * two groups of a java.lang.Class, a string and, in some cases, an object array. The exception
 * variants add a java.lang.Exception, or take a BIBaseRuntimeException on its own. Three members
 * deal with a collecting state: activateMessageCollecting, deactivateMessageCollecting and
 * isMessageCollectingActive.
 */
namespace dramevel.ip.bi.@base.application.message
{
    public interface IMessageProducer
    {
        /// <summary>
        /// Each overload carries an IKVM signature attribute that records the generic Java form, so
        /// the Java side sees Class&lt;?&gt; and Object[] where C# sees java types.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/message/Level;Ljava/lang/Class<*>;Ljava/lang/String;[Ljava/lang/Object;)V")]
        void addMessage(Level l, java.lang.Class c, string s, object[] oarr);

        /// <summary>
        /// Takes two Class, string and array groups in one call, and the Java signature types both
        /// Class parameters as Class&lt;?&gt;.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/message/Level;Ljava/lang/Class<*>;Ljava/lang/String;[Ljava/lang/Object;Ljava/lang/Class<*>;Ljava/lang/String;[Ljava/lang/Object;)V")]
        void addMessage(Level l, java.lang.Class c1, string s1, object[] oarr1, java.lang.Class c2, string s2, object[] oarr2);

        /// <summary>
        /// Takes an already built IMessage, so an object returned by createMessage can be passed
        /// here and creation can be kept apart from adding.
        /// </summary>
        void addMessage(IMessage im);

        /// <summary>
        /// Takes the same arguments as the four-argument addMessage but returns the IMessage rather
        /// than void.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/message/Level;Ljava/lang/Class<*>;Ljava/lang/String;[Ljava/lang/Object;)Lcom/sap/ip/bi/base/application/message/IMessage;")]
        IMessage createMessage(Level l, java.lang.Class c, string s, object[] oarr);

        void deactivateMessageCollecting();

        void activateMessageCollecting();

        /// <summary>
        /// The Java signature bounds the argument as Collection&lt;? extends IMessage&gt;, so the
        /// raw java.util.Collection seen from C# should hold only IMessage instances.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Collection<+Lcom/sap/ip/bi/base/application/message/IMessage;>;)V")]
        void addAllMessages(java.util.Collection c);

        /// <summary>
        /// Same as the four-argument overload but without the object array.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/message/Level;Ljava/lang/Class<*>;Ljava/lang/String;)V")]
        void addMessage(Level l, java.lang.Class c, string s);

        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/message/Level;Ljava/lang/Class<*>;Ljava/lang/String;Ljava/lang/Class<*>;Ljava/lang/String;)V")]
        void addMessage(Level l, java.lang.Class c1, string s1, java.lang.Class c2, string s2);

        /// <summary>
        /// The debug variants take only a Level and one or two strings, with no Class argument.
        /// </summary>
        void addDebugMessage(Level l, string s);

        void addDebugMessage(Level l, string s1, string s2);

        /// <summary>
        /// Takes a java.lang.Exception where the Java signature names Throwable, so Java errors
        /// outside that type cannot be passed from C#.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/message/Level;Ljava/lang/Class<*>;Ljava/lang/String;Ljava/lang/Throwable;)V")]
        void addExceptionMessage(Level l, java.lang.Class c, string s, java.lang.Exception t);

        /// <summary>
        /// Puts the object array between the string and the exception, in the same order as the
        /// array-taking addMessage overload.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/message/Level;Ljava/lang/Class<*>;Ljava/lang/String;[Ljava/lang/Object;Ljava/lang/Throwable;)V")]
        void addExceptionMessage(Level l, java.lang.Class c, string s, object[] oarr, java.lang.Exception t);

        /// <summary>
        /// Takes the Level and a BIBaseRuntimeException only, with no Class or string.
        /// </summary>
        void addExceptionMessage(Level l, global::dramevel.ip.bi.@base.exception.BIBaseRuntimeException bibre);

        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/message/Level;Ljava/lang/Class<*>;Ljava/lang/String;)Lcom/sap/ip/bi/base/application/message/IMessage;")]
        IMessage createMessage(Level l, java.lang.Class c, string s);

        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/message/Level;Ljava/lang/Class<*>;Ljava/lang/String;Ljava/lang/Class<*>;Ljava/lang/String;)Lcom/sap/ip/bi/base/application/message/IMessage;")]
        IMessage createMessage(Level l, java.lang.Class c1, string s1, java.lang.Class c2, string s2);

        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/message/Level;Ljava/lang/Class<*>;Ljava/lang/String;[Ljava/lang/Object;Ljava/lang/Class<*>;Ljava/lang/String;[Ljava/lang/Object;)Lcom/sap/ip/bi/base/application/message/IMessage;")]
        IMessage createMessage(Level l, java.lang.Class c1, string s1, object[] oarr1, java.lang.Class c2, string s2, object[] oarr2);

        /// <summary>
        /// Returns the message instead of adding it. Like addExceptionMessage, it takes
        /// java.lang.Exception where the Java signature names Throwable.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/message/Level;Ljava/lang/Class<*>;Ljava/lang/String;Ljava/lang/Throwable;)Lcom/sap/ip/bi/base/application/message/IMessage;")]
        IMessage createExceptionMessage(Level l, java.lang.Class c, string s, java.lang.Exception t);

        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/message/Level;Ljava/lang/Class<*>;Ljava/lang/String;[Ljava/lang/Object;Ljava/lang/Throwable;)Lcom/sap/ip/bi/base/application/message/IMessage;")]
        IMessage createExceptionMessage(Level l, java.lang.Class c, string s, object[] oarr, java.lang.Exception t);

        IMessage createExceptionMessage(Level l, global::dramevel.ip.bi.@base.exception.BIBaseRuntimeException bibre);

        /// <summary>
        /// Reports the collecting state that activateMessageCollecting and
        /// deactivateMessageCollecting switch.
        /// </summary>
        bool isMessageCollectingActive();
    }
}
