/*
 * Holds four boolean display flags for a table-design query view: scaling factors, repetition
 * texts, and key-figure and non-key-figure structure title visibility. It also provides a bulk
 * update from pivot table settings.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset {

	public interface ITableDesignQueryViewSettings {
		void setHasScalingFactors(bool b);

		bool hasScalingFactors();

		void setHasRepetitionTexts(bool b);

		bool hasRepetitionTexts();

		void updateFromMatrixSettings(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings ipts);

		bool isKeyfigureStructureTitleVisible();

		void setIsKeyfigureStructureTitleVisible(bool b);

		bool isNonKeyfigureStructureTitleVisible();

		void setIsNonKeyfigureStructureTitleVisible(bool b);

		/// <summary>
		/// Each of the four flags has an updateOnly variant beside its setter, and the interface
		/// leaves the difference between the two to implementations.
		/// </summary>
		void updateOnlyHasScalingFactors(bool b);

		void updateOnlyHasRepetitionTexts(bool b);

		void updateOnlyIsKeyfigureStructureTitleVisible(bool b);

		void updateOnlyIsNonKeyfigureStructureTitleVisible(bool b);
	}

}
