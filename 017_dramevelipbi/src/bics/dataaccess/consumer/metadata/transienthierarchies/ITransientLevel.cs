namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies
{
	/// <summary>
	/// Interface for a level that is composed of level text and grouping element.
	/// </summary>
	public interface ITransientLevel
	{
		/// <summary>
		/// Sets the heading of the level
		/// </summary>
		/// <param name="levelText">
		/// the heading of the level
		/// </param>
		void setLevelText(string levelText);
		/// <summary>
		/// Returns the heading of the level
		/// </summary>
		string getLevelText();
		/// <summary>
		/// sets the grouping element
		/// </summary>
		/// <param name="groupingElement">
		/// the grouping element to set
		/// </param>
		void setGroupingElement(IGroupingElement groupingElement);
		/// <summary>
		/// returns the grouping element
		/// </summary>
		IGroupingElement getGroupingElement();
		/// <summary>
		/// returns the level number
		/// </summary>
		/// <returns>
		/// the level number starting at 0
		/// </returns>
		int getLevelNumber();
	}
}
