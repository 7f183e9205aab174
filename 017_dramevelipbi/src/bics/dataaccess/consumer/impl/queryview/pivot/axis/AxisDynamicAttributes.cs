/*
 * Derives two display flags for one pivot axis and caches them: whether the scaling unit belongs
 * in the axis header, and whether the axis shows a title. refresh recomputes both from the
 * settings, the query view axis and the result set tuples. The getters only read the cached
 * values, so they stay false until refresh has run. getNoScalingFactor is the exception and asks
 * the settings each time.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.axis
{
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using ikvm.runtime;

    [Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IAxisDynamicAttributes"})]
    public sealed class AxisDynamicAttributes : AxisInfo, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IAxisDynamicAttributes
    {
	    private bool datasetDisplayScalingUnitInHeader;

	    private bool datasetHasTitle;

	    [
	    	LineNumberTable(new byte[] { 159, 183, 234, 49, 231, 70, 231, 74 }),
	    	MethodImpl(MethodImplOptions.NoInlining)
	    ]
	    public AxisDynamicAttributes(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axisName, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings settings)
		    : base(axisName, settings)
	    {
	    	AxisDynamicAttributes axisDynamicAttributes = this;
		    this.datasetDisplayScalingUnitInHeader = false;
		    this.datasetHasTitle = false;
	    }

	    [
	    	LineNumberTable(new byte[] { 14, 167, 177, 191, 19, 204, 112, 103, 133, 140, 135, 102, 136, 184, 103, 229, 52, 238, 82 }),
	    	MethodImpl(MethodImplOptions.NoInlining)
	    ]
	    private void checkScalingFactor()
	    {
		    // The flag is reset first, so any failed condition or early return leaves it false
		    // rather than keeping a value from an earlier refresh.
		    this.datasetDisplayScalingUnitInHeader = false;
		    dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis formatAxis = this.getSettings().getQueryView().getFormatAxis();
		    // All four conditions must hold. The settings must have scaling factors, a format axis
		    // must exist and be this very axis object (compared by reference), and the settings
		    // must not ask for no scaling factor.
		    if (this.getSettings().hasScalingFactors() && formatAxis != null && (object) formatAxis == (object) this.getQueryViewAxis() && !this.settings.hasNoScalingFactor())
		    {
			    java.util.Iterator tuplesIterator = this.getResultsetAxis().getTuplesIterator();
			    // Forced display sets the flag without looking at any tuple.
			    if (this.getSettings().isForceScalingFactorDisplayAlways())
			    {
				    this.datasetDisplayScalingUnitInHeader = true;
				    return;
			    }
			    // A null or empty iterator leaves the flag false, and tuples without data cell
			    // details are skipped. The first tuple whose scaling text is non-empty sets the
			    // flag and ends the scan.
			    while (tuplesIterator != null && tuplesIterator.hasNext())
			    {
				    dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleDataCellDetails dataCellDetails = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple) tuplesIterator.next()).getDataCellDetails();
				    if (dataCellDetails != null)
				    {
					    string formattedUniformCurrencyUnitScaling = dataCellDetails.getFormattedUniformCurrencyUnitScaling();
					    if (formattedUniformCurrencyUnitScaling != null && !java.lang.String.instancehelper_equals("", formattedUniformCurrencyUnitScaling))
					    {
						    this.datasetDisplayScalingUnitInHeader = true;
						    break;
					    }
				    }
			    }
		    }
	    }

	    [
	    	LineNumberTable(new byte[] { 55, 199, 172, 135, 173, 107, 135, 107, 112, 103, 165, 112, 103, 197, 103, 229, 43, 232, 89 }),
	    	MethodImpl(MethodImplOptions.NoInlining)
	    ]
	    private void checkHasTitle()
	    {
		    // The flag is reset first, so an axis with no characteristics ends up with no title.
		    this.datasetHasTitle = false;
		    int count = this.getQueryViewAxis().countCharacteristics();
		    for (int i = 0; i < count; i++)
		    {
			    dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic qvCharacteristic = this.getQueryViewAxis().getQvCharacteristic(i);
			    // A structure counts only when the title setting for its kind is on, while any
			    // other characteristic turns the title on at once. Example: for [a key figure
			    // structure with key figure titles hidden, then a plain characteristic], the first
			    // entry is skipped and the second sets the flag.
			    if (qvCharacteristic is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure)
			    {
				    dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure substructure = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure) qvCharacteristic;
				    if (substructure.containsKeyfigures())
				    {
					    if (this.settings.isKeyfigureStructureTitleVisible())
					    {
						    this.datasetHasTitle = true;
						    break;
					    }
				    }
				    else if (this.settings.isNonKeyfigureStructureTitleVisible())
				    {
					    this.datasetHasTitle = true;
					    break;
				    }
			    }
			    else
			    {
				    this.datasetHasTitle = true;
				    break;
			    }
		    }
	    }

	    [
	    	LineNumberTable(new byte[] { 4, 166, 102 }),
	    	MethodImpl(MethodImplOptions.NoInlining)
	    ]
	    public override void refresh(int dummy)
	    {
		    // The int argument is not used. Both flags are recomputed independently, scaling first
		    // and then title.
		    this.checkScalingFactor();
		    this.checkHasTitle();
	    }

	    public bool isTitleVisible()
	    {
		    return this.datasetHasTitle;
	    }

	    public bool getHasScalingUnitInHeader()
	    {
		    return this.datasetDisplayScalingUnitInHeader;
	    }

	    [
	    	LineNumberTable(new byte[] { 125, 144, 114, 108, 141 }),
		    NameSig("toString", "()Ljava.lang.String;"),
	    	MethodImpl(MethodImplOptions.NoInlining)
	    ]
	    public override string ToString()
	    {
		    dramevel.ip.bi.util.builder.bi.BiStringBuilder nextAvailable = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(AxisDynamicAttributes).TypeHandle));
		    // The text holds the axis name and the scaling flag only; the title flag is not
		    // included.
		    nextAvailable.append(((dramevel.ip.bi.@base.constants.Constant) this.axisName).ToString());
		    nextAvailable.append("\nDisplay Scaling Unit In Header: ");
		    nextAvailable.append(this.datasetDisplayScalingUnitInHeader);
		    return nextAvailable.resolveAndRelease();
	    }

	    [
	    	LineNumberTable(186),
	    	MethodImpl(MethodImplOptions.NoInlining)
	    ]
	    public bool getNoScalingFactor()
	    {
		    return this.settings.hasNoScalingFactor();
	    }
    }
}
