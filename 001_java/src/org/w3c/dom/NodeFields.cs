/*
 * Numbers the twelve DOM node kinds from 1 to 12 as short constants, so that a node's type can be
 * compared against them; for example, a text node is 3 and a whole document is 9.
 */
namespace org.w3c.dom
{
    /// <summary>
    /// The kinds of DOM nodes, as getNodeType answers them.
    /// </summary>
    public static class NodeFields
    {
        public const short ELEMENT_NODE = 1;
        public const short ATTRIBUTE_NODE = 2;
        public const short TEXT_NODE = 3;
        public const short CDATA_SECTION_NODE = 4;
        public const short ENTITY_REFERENCE_NODE = 5;
        public const short ENTITY_NODE = 6;
        public const short PROCESSING_INSTRUCTION_NODE = 7;
        public const short COMMENT_NODE = 8;
        public const short DOCUMENT_NODE = 9;
        public const short DOCUMENT_TYPE_NODE = 10;
        public const short DOCUMENT_FRAGMENT_NODE = 11;
        public const short NOTATION_NODE = 12;
    }
}
