namespace BiControls.Views.Controls
{
  using System.Windows.Automation.Peers;
  using System.Windows.Controls;

  /// <summary>
  /// Accessible ItemsControl.
  /// </summary>
  public class AccessibleItemsControl : ItemsControl
  {
    /// <summary>
    /// Creates co-relation with ItemsControlAutomationPeer for UI Automation.
    /// </summary>
    /// <returns>The item control AutomationPeer.</returns>
    protected override AutomationPeer OnCreateAutomationPeer()
    {
      // Uses the custom peer so automation clients can reach the generated item containers.
      return new ItemsControlAutomationPeer(this);
    }
  }
}
