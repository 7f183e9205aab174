namespace dramevel.ip.bi.pioneer.core.utils.InputStringParsing
{
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.parser;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser;

    public partial class InputStringParser
    {
        /// <summary>
        /// One line of the parsed selection: sign, operator and operands. The high operand is
        /// only set for operators with two operands.
        /// </summary>
        private static ISelOptLine CreateSelOptLine(SelOptSign selOptSign, SelOptOperator selOptOperator, string low, string high = null)
        {
            ISelOptLine selOptLine = new SelOptLine();
            selOptLine.setSign(selOptSign);
            selOptLine.setOperator(selOptOperator);
            selOptLine.setLow(low);
            if (high != null)
            {
                selOptLine.setHigh(high);
            }
            return selOptLine;
        }
    }
}
