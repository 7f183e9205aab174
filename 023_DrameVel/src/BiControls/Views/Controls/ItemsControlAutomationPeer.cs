namespace BiControls.Views.Controls
{
  using System.Collections.Generic;
  using System.Windows;
  using System.Windows.Automation.Peers;
  using System.Windows.Controls;
  using System.Windows.Media;

  /// <summary>
  /// Creates Control's UI Automation Peers.
  /// </summary>
  public class ItemsControlAutomationPeer : UIElementAutomationPeer
  {
    /// <summary>
    /// Initializes a new instance of the ItemsControlAutomationPeer class.
    /// </summary>
    /// <param name="owner">The owner instance.</param>
    public ItemsControlAutomationPeer(UIElement owner) : base(owner)
    {
    }

    /// <inheritdoc />
    protected override List<AutomationPeer> GetChildrenCore()
    {
      // If the base gives no list, null is kept rather than an empty list, so no extra children
      // are added.
      List<AutomationPeer> childPeers = base.GetChildrenCore();
      if (childPeers == null)
      {
        return null;
      }
      // The base children come from the same visual tree, so they are replaced by the visual-tree
      // peers and each element is listed once.
      childPeers.Clear();
      childPeers.AddRange(GetChildPeers(this.Owner));

      return childPeers;
    }

    /// <summary>
    /// Gets the hierarchy.
    /// </summary>
    private static IEnumerable<AutomationPeer> GetChildPeers(UIElement element)
    {
      List<AutomationPeer> childPeers = new List<AutomationPeer>();
      int selectorChildrenCount = VisualTreeHelper.GetChildrenCount(element);
      for (int i = 0; i < selectorChildrenCount; i++)
      {
        if (VisualTreeHelper.GetChild(element, i) is UIElement uiSubElement)
        {
          // Group containers get this peer type again so their own items are walked recursively.
          AutomationPeer subElementAutomationPeer = uiSubElement is GroupItem
                                          ? new ItemsControlAutomationPeer(uiSubElement)
                                          : CreatePeerForElement(uiSubElement);
          if (subElementAutomationPeer != null)
          {
            childPeers.Add(subElementAutomationPeer);
          }
          else
          {
            // Elements with no peer of their own are skipped over and their children lifted up one
            // level, so deep templates stay reachable.
            childPeers.AddRange(GetChildPeers(uiSubElement));
          }
        }
      }

      return childPeers;
    }
  }
}
