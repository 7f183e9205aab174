/*
 * Declares a parser for selection options that is set up with a session anchor and either a string
 * or an ISelOptCharStream. getInput returns an ISelOptTable.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.parser
{
    public interface ISelOptParser
    {
        /// <summary>
        /// A CustomObjectFactory created with the keys BICS and SEL_OPT_PARSER; __Fields holds the
        /// same instance.
        /// </summary>
        public static readonly dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory FACTORY = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory.create("BICS", "SEL_OPT_PARSER");
        void setup(dramevel.ip.bi.@base.service.session.ISessionAnchor isa, string s);
        dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptTable getInput();
        void setup(dramevel.ip.bi.@base.service.session.ISessionAnchor isa, dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptCharStream isocs);

        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory FACTORY;
            private __Fields() { }
            static __Fields()
            {
                FACTORY = ISelOptParser.FACTORY;
            }
        }
    }
}
