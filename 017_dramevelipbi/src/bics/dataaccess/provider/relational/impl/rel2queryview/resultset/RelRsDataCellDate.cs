/*
 * Holds one date value of a relational result set cell, loaded from a record or taken over from
 * detail cells during aggregation. setRecord lets the base class settle the value state first;
 * maximum and minimum copy the winning detail cell's whole content, or fall back to a null state
 * when no cell qualifies.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.@base.service.session;
using ValueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException;

using java.io;
using java.lang;
using java.text;
using java.util;



namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset{
    public class RelRsDataCellDate : RelRsDataCell 
    {
        
        private Date value;

public RelRsDataCellDate()
{
}

/// <summary>
/// The cast requires the master to be a RelRsDataCellDate; any other cell type throws
/// InvalidCastException.
/// </summary>
protected internal override void copyContent(RelRsDataCell masterDataCell)
{
    base.copyContent(masterDataCell);
    this.value = ((RelRsDataCellDate)masterDataCell).value;
}

protected internal override void setRecord(IRecords @record, RelRsCurrencyUnitContainer currencyUnitContainer)
{
    base.setRecord(@record, currencyUnitContainer);
    // The date is read only when the base left the state normal; a null date from the record turns
    // the state into NULL.
    if (this.getValueException() == ValueException.NORMAL)
    {
        this.value = @record.getDate(this.dataCell.getProviderKeyFigure().getValueField());
        if (this.value == null)
        {
            this.valueException = ValueException.NULL;
        }
    }
}

        public override Date getDate() {
            return value;
        }

protected internal override void maximum(Set detailDataCells)
{
    bool found = false;
    Iterator iterator = detailDataCells.iterator();
    while (iterator.hasNext())
    {
        RelRsDataCell relRsDataCell = (RelRsDataCell)iterator.next();
        // The first eligible cell is always copied; later ones replace it only when strictly
        // later, so ties keep the earlier cell. Example: eligible times t=5, t=2, t=5 leave the
        // first t=5 cell.
        if (this.checkDataCellForAggregation(relRsDataCell) && (!found || this.value.before(relRsDataCell.getDate())))
        {
            this.copyContent(relRsDataCell);
            found = true;
        }
    }
    if (!found)
    {
        this.value = null;
        this.valueException = ValueException.NULL;
    }
}

protected internal override void minimum(Set detailDataCells)
{
    bool found = false;
    Iterator iterator = detailDataCells.iterator();
    while (iterator.hasNext())
    {
        RelRsDataCell relRsDataCell = (RelRsDataCell)iterator.next();
        // Mirror of maximum: a candidate replaces the current cell only when its date is strictly
        // earlier.
        if (this.checkDataCellForAggregation(relRsDataCell) && (!found || this.value.after(relRsDataCell.getDate())))
        {
            this.copyContent(relRsDataCell);
            found = true;
        }
    }
    if (!found)
    {
        this.value = null;
        this.valueException = ValueException.NULL;
    }
}

public override string ToString()
{
    // The value is null after an empty aggregation or a null record date; that case gives "null".
    return this.value == null ? "null" : this.value.ToString();
}

        /// <summary>
        /// A date cell has no boolean reading, so this always reports false.
        /// </summary>
        public override bool getBoolean() {
            return false;
        }
        
    }
}
