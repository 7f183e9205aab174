/*
 * A FormatRule subtype that only passes its table design operation and operation group to the base
 * constructor.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.pioneer.controls.models;

namespace BiControls.Models
{
    public class LineExtentRule : FormatRule
    {
        public LineExtentRule(ITableDesignOperation operation, TdOperationGroupType group) : base(operation, group)
        {
        }
    }
}
