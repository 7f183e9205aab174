/*
 * Builds a tree of timed profiling nodes; each node measures a total time and a net time that
 * excludes its open children. Creating a child pauses the parent's net stopwatch. Closing the
 * child resumes it and merges the child's per-type accumulated values into the parent, so sums
 * climb the tree one level per close. The recursive queries instead walk Children and add up each
 * matching node's own net value. A node without a parent is a root: its stopwatches never run, and
 * ResetIfRootNode clears it for reuse.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using DrameVel.Cof.Interfaces.Command;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Profiling;

namespace DrameVel.Cof.Core.Profiling
{
  [DebuggerDisplay("Text: {MessageText}, TaskId: {TaskId}, IsOpen: {IsOpen}, Type: {ProfilingTimeType}, Parent: {ParentNode}")]
  public class ListenerNode : 
    IListenerNode,
    IProfilingTimeTypeAccumulatable,
    IListenerNodeInternals
  {
    /// <summary>
    /// Children in insertion order; GetLastChild returns the one added most recently.
    /// </summary>
    private readonly List<IListenerNode> _children = new List<IListenerNode>();

    /// <summary>
    /// Per-type accumulated values for this node plus its closed descendants, filled by CloseTime
    /// and GetTimesFromChild. Entries are created lazily, including by reads through
    /// GetElementForKey.
    /// </summary>
    private readonly Dictionary<ProfilingTimeType, INodeValueElement> _nodeValues = new Dictionary<ProfilingTimeType, INodeValueElement>();

    /// <summary>
    /// This node's own net value, set by CloseTime. It stays empty for a root and for a node that
    /// is still open.
    /// </summary>
    private INodeValueElement _netNodeValueElement = new NodeValueElement();

    /// <summary>
    /// Net stopwatch: paused while a child is open and resumed when that child closes, so it
    /// excludes child time. It is not readonly because ResetIfRootNode replaces it.
    /// </summary>
    private Stopwatch _stopwatch;

    /// <summary>
    /// Total stopwatch: runs from construction to CloseTime without pausing for children.
    /// </summary>
    private readonly Stopwatch _stopWatchTotal;
    private DateTime _endTime;
    /// <summary>
    /// Span between historyDate and construction, zero when no date is given. It is added to the
    /// total time and, in net mode, to the net time.
    /// </summary>
    private readonly TimeSpan _historyTimespan;
    private readonly bool _netTime;


    /************************************************************************/
    /* Public members														*/
    /************************************************************************/
    public ListenerNode(
      IListenerNode parentNode, 
      string text, 
      ProfilingTimeType timeType, 
      int taskId, 
      DateTime historyDate = default(DateTime),
      bool isNetTime = true)
    {
      _stopwatch = new Stopwatch();
      _stopWatchTotal = new Stopwatch();

      _netTime = isNetTime;
      // A default DateTime means no history, so the node starts now. Otherwise the start is
      // backdated; for example, a date 2 s in the past gives a 2 s history span.
      if (historyDate == default(DateTime))
      {
        StartTime = DateTime.Now;
      }
      else
      {
        StartTime = historyDate;
        _historyTimespan = DateTime.Now.Subtract(historyDate);
      }

      // A root never starts either stopwatch, so its measured times stay zero.
      if (parentNode != null)
      {
        // only add the net time from parent, not the own time.
        _stopwatch.Start();

        _stopWatchTotal.Start();

        var parentInternals = parentNode as IListenerNodeInternals;
        if (parentInternals != null)
        {
          // Pausing the parent makes child time count only for the child; the parent resumes when
          // this node closes. Example: the parent runs 1 s, then the child runs 3 s, then the
          // parent runs 1 s more. Parent net is 2 s and child net is 3 s.
          parentInternals.DoPauseTimeForNetInternal();
        }
      }

      MessageText = text;
      ParentNode = parentNode;
      ProfilingTimeType = timeType;
      TaskId = taskId;

      IsOpen = true;
    }

    public void CloseTime(string messageFromEnd)
    {
      // A second call returns here, so a node's times are handed to its parent at most once.
      if (!IsOpen)
      {
        return;
      }

      IsOpen = false;
      // A root only flips IsOpen; no end time, message or times are recorded.
      if (IsRootNode)
      {
        return;
      }
      _stopwatch.Stop();

      _stopWatchTotal.Stop();

      _endTime = DateTime.Now;
      if (!string.IsNullOrEmpty(messageFromEnd))
      {
        MessageText = messageFromEnd;
      }

      // The own net time becomes both the node's net value and an entry under its own type before
      // it is passed upward.
      var ownTime = new NodeValueElement(GetElapsedTimeSpan());
      _netNodeValueElement = ownTime;
      AddOwnTime(ownTime);

      // The parent resumes its net stopwatch and adds in every per-type element of this node,
      // which already includes this node's closed descendants.
      if (ParentNode is IListenerNodeInternals)
      {
        ((IListenerNodeInternals) ParentNode).GetTimesFromChild(this);
      }
    }



    private void AddOwnTime(NodeValueElement nodeElement)
    {
      AddTimeSpanForKey(ProfilingTimeType, nodeElement);
    }

    private void AddTimeSpanForKey(ProfilingTimeType timeType, INodeValueElement valueElement)
    {
      if (!_nodeValues.ContainsKey(timeType))
      {
        _nodeValues.Add(timeType, new NodeValueElement());
      }

      _nodeValues[timeType].AddTime(valueElement);
    }
    
    public int GetCountForKeyRecursive(ProfilingTimeType timeType)
    {
      int value = 0;
      // Measurable nodes add nothing themselves, but their children are still searched.
      if (ProfilingTimeType == timeType && ProfilingTimeType != ProfilingTimeType.Measurable)
      {
        value = GetNetCount();
      }
      value += Children.Sum(childNode => ((IProfilingTimeTypeAccumulatable)childNode).GetCountForKeyRecursive(timeType));
      return value;
    }

    /// <summary>
    /// Uses each matching node's own net time found by walking Children, not the merged
    /// _nodeValues, so open nodes contribute their empty net value.
    /// </summary>
    public TimeSpan GetTimeSpanForKeyRecursive(ProfilingTimeType timeType)
    {
      var value = new TimeSpan();
      if (ProfilingTimeType == timeType && ProfilingTimeType != ProfilingTimeType.Measurable)
      {
        
        value = GetNetTime();
      }
      foreach (IListenerNode childNode in Children)
      {
        var child = ((IProfilingTimeTypeAccumulatable)childNode).GetTimeSpanForKeyRecursive(timeType);
        value = value.Add(@child);
      }

      return value;
    }

    public int GetCountForKey(ProfilingTimeType timeType)
    {
      // The result includes closed descendants; an unknown key is stored as an empty entry first.
      return ((IListenerNodeInternals)this).GetElementForKey(timeType).Count;
    }

    public TimeSpan GetTimeSpanForKey(ProfilingTimeType timeType)
    {
      return ((IListenerNodeInternals)this).GetElementForKey(timeType).Time;
    }

    /// <summary>
    /// Example: a 10 s total with a closed 4 s NestedMeasurable descendant returns 6 s.
    /// </summary>
    public virtual TimeSpan GetElapsedTotalTime()
    {
      var totalTime = _stopWatchTotal.Elapsed.Add(_historyTimespan);

      var nestedTime = GetTimeSpanForKeyRecursive(ProfilingTimeType.NestedMeasurable);

      return totalTime.Subtract(nestedTime);
    }

    public TimeSpan GetNetTime() => _netNodeValueElement.Time;

    private int GetNetCount() => _netNodeValueElement.Count;

    public bool ResetIfRootNode()
    {
      if (!IsRootNode)
      {
        return false;
      }

      if (_children == null)
      {
        return false;
      }

      // Only the net stopwatch is replaced; the total stopwatch and the history span are kept.
      _stopwatch = new Stopwatch();
      _netNodeValueElement = new NodeValueElement();
      _children.Clear();
      _nodeValues.Clear();
      IsOpen = false;

      return true;
    }


    /************************************************************************/
    /* Local/Internal																		*/
    /************************************************************************/

    private void DoResumeTimeForNetInternal()
    {
      if (_stopwatch.IsRunning) return;

      // A root's net stopwatch is never started, even when a child closes.
      if (!IsRootNode)
      {
        _stopwatch.Start();
      }
    }

    public IListenerNode GetLastChild()
    {

      if (_children.Count == 0)
        return null;

      return _children[_children.Count - 1];
    }

    public void AddChild(IListenerNode childNode)
    {
      _children.Add(childNode);
    }

    public IReadOnlyCollection<IListenerNode> Children
    {
      // Wraps the live list, so later AddChild calls show up in a collection obtained earlier.
      get { return new ReadOnlyCollection<IListenerNode>(_children); }
    }

    public bool IsOpen { get; private set; }

    public string MessageText { get; private set; }

    public bool IsRootNode
    {
      get
      {
        return ParentNode == null;
      }
    }

    public IListenerNode ParentNode { get; }

    public int TaskId { get; }

    public bool IsRunning
    {
      get { return _stopwatch.IsRunning; }
    }

    /// <summary>
    /// Indicates the type of profiling.
    /// </summary>
    public ProfilingTimeType ProfilingTimeType { get; }

    /// <summary>
    /// If called the net time would be without own pausing  timespan. Equal ListenerNode.Stopwatch.Elapsed.
    /// </summary>
    /// <returns></returns>
    protected virtual TimeSpan GetElapsedTimeSpan()
    {
      // Outside net mode the history span is left out: a 2 s history with a 1 s stopwatch gives 1
      // s instead of 3 s.
      if(!_netTime) return _stopwatch.Elapsed;

      var elapsed = _stopwatch.Elapsed;
      return elapsed.Add(_historyTimespan);
    }

    public override string ToString()
    {
      double totalTime = Math.Round(GetElapsedTotalTime().TotalMilliseconds, 0);
      double netTime = 0;
      // NestedMeasurable nodes print 0 as their net part, for example " 1200 / 0 ms, text".
      if (ProfilingTimeType != ProfilingTimeType.NestedMeasurable)
      {
        netTime = Math.Round(GetNetTime().TotalMilliseconds, 0);
      }
      return String.Format(" {0} / {1} ms, {2}", Math.Round(totalTime, 0), Math.Round(netTime, 0), MessageText);
    }

    public virtual DateTime StartTime { get; }
    public virtual DateTime EndTime { get{ return _endTime; } }

    #region IListenerNodeInternals
    void IListenerNodeInternals.DoPauseTimeForNetInternal()
    {
      if (_stopwatch.IsRunning)
      {
        _stopwatch.Stop();
      }
    }

    void IListenerNodeInternals.GetTimesFromChild(IListenerNode childNode)
    {
      DoResumeTimeForNetInternal();


      if (!(childNode is IListenerNodeInternals)) return;

      // Every enum value is merged. Reading the child through GetElementForKey also adds empty
      // entries to the child for types it never had.
      foreach (ProfilingTimeType timeType in Enum.GetValues(typeof(ProfilingTimeType)))
      {
        INodeValueElement childTimes = ((IListenerNodeInternals)childNode).GetElementForKey(timeType);
        AddTimeSpanForKey(timeType, childTimes);
      }
    }

    INodeValueElement IListenerNodeInternals.GetElementForKey(ProfilingTimeType timeType)
    {
      // A missing key gets a new empty element that is stored before being returned, so additions
      // made through the returned object persist.
      if (_nodeValues.ContainsKey(timeType))
      {
        return _nodeValues[timeType];
      }

      var nodeValueElement = new NodeValueElement();
      _nodeValues.Add(timeType, nodeValueElement);

      return nodeValueElement;
    }

    #endregion IListenerNodeInternals

  }
}
