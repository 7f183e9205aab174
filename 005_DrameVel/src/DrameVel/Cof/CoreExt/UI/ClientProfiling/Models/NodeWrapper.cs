using System.Collections.ObjectModel;
using DrameVel.Cof.Interfaces.Profiling;

namespace DrameVel.Cof.CoreExt.UI.ClientProfiling.Models
{
  /// <summary>
  /// Wrapper class for <see cref="ProfilingStep"/> class. Used with <see cref="ClientProfilingListControlViewModel"/> class.
  /// </summary>
  public class NodeWrapper
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="NodeWrapper"/> class.
    /// </summary>
    /// <param name="text">Profiling step message.</param>
    public NodeWrapper(string text) : this(text, ProfilingTimeType.NONE)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="NodeWrapper"/> class.
    /// </summary>
    /// <param name="text">Profiling step message.</param>
    /// <param name="timeType">Profiling time type.</param>
    public NodeWrapper(string text, ProfilingTimeType timeType)
    {
      // No null check is made, so a null text is stored as it is and shown as an empty entry.
      MessageText = text;
      TimeType = timeType;
      // Children starts as an empty collection, so AddChild and bindings never see null unless a
      // caller assigns null through the public setter.
      Children = new ObservableCollection<NodeWrapper>();
    }

    /// <summary>
    /// Adds the child.
    /// </summary>
    /// <param name="childNode">The child node.</param>
    public void AddChild(NodeWrapper childNode)
    {
      // The child is appended at the end and keeps its insertion order; the same instance may be
      // added twice.
      Children.Add(childNode);
    }

    /// <summary>
    /// Gets the message text.
    /// </summary>
    /// <value>
    /// The profiling step message text.
    /// </value>
    public string MessageText { get; private set; }

    /// <summary>
    /// Gets the type of the profiling time.
    /// </summary>
    /// <value>
    /// The profiling time ID.
    /// </value>
    public ProfilingTimeType TimeType { get; private set; }

    /// <summary>
    /// Gets or sets the children nodes.
    /// </summary>
    /// <value>
    /// The children nodes.
    /// </value>
    public ObservableCollection<NodeWrapper> Children { get; set; }
  }
}
