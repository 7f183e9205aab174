namespace dramevel.ip.bi.pioneer.controls.selector
{
  /// <summary>
  /// Defines the type of the tree node - those of Select All, Select All in this level, Select All Matches are special results to show in the dropdown search result tree.
  /// </summary>
  public enum TreeNodeType
  {
    Undefined,
    SelectAll,
    SelectAllMatches,
    SelectAllInThisLevel,
    AddCurrentSelectionToFilter
  }
}
