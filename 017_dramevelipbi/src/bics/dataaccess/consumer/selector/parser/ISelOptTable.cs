/*
 * Declares a table of selection option lines together with the input string it belongs to, built
 * from a CustomObjectFactory keyed BICS and SEL_OPT_TABLE. Lines are read back through a
 * java.util.Iterator.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.parser
{
    public interface ISelOptTable
    {
        public static readonly dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory FACTORY = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory.create("BICS", "SEL_OPT_TABLE");
        void add(dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine isol);
        string getInputString();
        global::java.util.Iterator iterator();
        /// <summary>
        /// Parameterless overload that returns an ISelOptLine, unlike add(ISelOptLine), which takes
        /// a line and returns nothing.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine add();

        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory FACTORY;
            private __Fields() { }
            static __Fields()
            {
                FACTORY = ISelOptTable.FACTORY;
            }
        }
    }
}
