/*
 * Adds title visibility and two scaling flags to the basic axis information.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis {

	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IAxisInfo" })]
    public interface IAxisDynamicAttributes : IAxisInfo {

		bool isTitleVisible();

		bool getHasScalingUnitInHeader();

		bool getNoScalingFactor();
	}

}
