/*
 * Declares a builder of selection-option lines with three overloads. A line is built from a sign,
 * an operator and two strings, from a flag and three strings, or from a single string. FACTORY,
 * identified by BICS and SEL_OPT_LINE_BUILDER, is the custom object factory declared for this
 * interface.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.service.objectfactory;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.parser
{
    public interface ISelOptLineBuilder
    {
        [Signature("Lcom/sap/ip/bi/base/service/objectfactory/CustomObjectFactory<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/parser/ISelOptLineBuilder;>;")]
        public static readonly CustomObjectFactory FACTORY = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory.create("BICS", "SEL_OPT_LINE_BUILDER");

        ISelOptLine createSelOptLine(SelOptSign sos, SelOptOperator soo, string s1, string s2);

        ISelOptLine createSelOptLine(bool b, string s1, string s2, string s3);

        ISelOptLine createSelOptLine(string s);

        [HideFromJava]
        sealed class __Fields
        {
            static __Fields()
            {
                // This copy is taken after the interface initializer has run, so it holds the same
                // factory.
                FACTORY = ISelOptLineBuilder.FACTORY;
            }

            private __Fields()
            {
            }

            public static readonly CustomObjectFactory FACTORY;
        }
    }
}
