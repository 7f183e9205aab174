/*
 * Builds a timing tree from the start and end events of an IProfilingService. Each start event
 * finds its parent by taking the root node for its async id and task id and walking down to the
 * deepest open node, then pushes the new node onto a per-async-id, per-task-id stack that the
 * matching end event pops and closes. Async ids get a bracket node under the node that was deepest
 * open when the id was created, and each task running under that id gets its own root inside the
 * bracket. All event handlers share the dictionaries under one lock.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Profiling;


namespace DrameVel.Cof.Core.Profiling
{
	
	public class ProfilingListener : IProfilingListener, IProfilingNodeSupport, IProfilingDisplayNotifier
	{
		private IProfilingService _profilingService;
		private readonly bool _logClientProfiling;
		/// <summary>
		/// New async id to the node that was deepest open on the creating task, kept until the
		/// bracket node for that id is built.
		/// </summary>
		private readonly Dictionary<int, IListenerNode> _currentDeepestNodeToAddBracket;
		/// <summary>
		/// Root nodes grouped by async id, where -1 holds the main roots of tasks that have no
		/// async id.
		/// </summary>
		private readonly Dictionary<int, List<IListenerNode>> _rootNodesByAsyncId;
		/// <summary>
		/// Open-node stacks, keyed first by async id and then by task id, so that an end event
		/// closes the most recently started node of its own task.
		/// </summary>
		protected Dictionary<int, Dictionary<int, Stack<IListenerNode>>> CurrentlyOpenNodes;
		/// <summary>
		/// Task id to the async id it runs under, set by the first start event of that task.
		/// </summary>
		private readonly Dictionary<int, int> _asyncIdForTaskIds;
		/// <summary>
		/// One bracket node per async id, built lazily when the first measurement runs under that
		/// id.
		/// </summary>
		private readonly Dictionary<int, ListenerNodeAsync> _bracketNodesByAsyncId;
		private readonly object _thisLock = new object();
		/// <summary>
		/// Set whenever a root is created for a task id below zero, that is, for events that carry
		/// no task id.
		/// </summary>
		private IListenerNode _rootNodeMainThread;

	    public ProfilingListener()
		{
			_currentDeepestNodeToAddBracket = new Dictionary<int, IListenerNode>();
			_rootNodesByAsyncId = new Dictionary<int, List<IListenerNode>>();
			CurrentlyOpenNodes = new Dictionary<int, Dictionary<int, Stack<IListenerNode>>>();
			_asyncIdForTaskIds = new Dictionary<int, int>();
			_bracketNodesByAsyncId = new Dictionary<int, ListenerNodeAsync>();
			_logClientProfiling = false;
		}

		/// <summary>
		/// Handlers are detached before they are attached, so calling this more than once leaves
		/// exactly one subscription per event.
		/// </summary>
		public void RegisterToEvents(IProfilingService profilingService)
		{
			profilingService.EnsureListener("AoDefaultProfilingListener", this);
			_profilingService = profilingService;
			_profilingService.ProfilingMeasurementStarted -= ProfilingServiceProfilingMeasurementStarted;
			_profilingService.ProfilingMeasurementEnded -= ProfilingServiceProfilingMeasurementEnded;
			_profilingService.AsyncIdCreated -= ProfilingServiceAsyncIdCreated;
			_profilingService.AsyncIdClosed -= ProfilingServiceAsyncIdClosed;
			_profilingService.ProfilingMeasurementStarted += ProfilingServiceProfilingMeasurementStarted;
			_profilingService.ProfilingMeasurementEnded += ProfilingServiceProfilingMeasurementEnded;
			_profilingService.AsyncIdCreated += ProfilingServiceAsyncIdCreated;
			_profilingService.AsyncIdClosed += ProfilingServiceAsyncIdClosed;
		}

		public void UnregisterFromEvents()
		{
			if (_profilingService == null)
			{
				return;
			}

			_profilingService.ProfilingMeasurementStarted -= ProfilingServiceProfilingMeasurementStarted;
			_profilingService.ProfilingMeasurementEnded -= ProfilingServiceProfilingMeasurementEnded;
			_profilingService.AsyncIdCreated -= ProfilingServiceAsyncIdCreated;
			_profilingService.AsyncIdClosed -= ProfilingServiceAsyncIdClosed;
		}

		public event EventHandler<IProfilingDisplayChangedEventArgs> ClientProfilingDisplayChanged;
		protected virtual void OnClientProfilingDisplayChanged(IProfilingDisplayChangedEventArgs args)
		{
			ClientProfilingDisplayChanged?.Invoke(this, args);
		}

		/// <summary>
		/// Needs an earlier start event on the creating task, because the node under which the
		/// later bracket hangs is taken from that task's deepest open node.
		/// </summary>
		private void ProfilingServiceAsyncIdCreated(object sender, IProfilingMeasurementAsyncIdEventArgs args)
		{
			lock (_thisLock)
			{
				var taskIdNormalized = GetNormalizedTaskId(args);
				var asyncIdNewNormalized = GetNormalizedAsyncId(args);
				if (!_asyncIdForTaskIds.ContainsKey(taskIdNormalized))
				{
					throw new ApplicationException(string.Format("taskIdNormalized {0} not contained in dictionary _asyncIdForTaskIds. StartProfilingMeasurement has never been called before!", taskIdNormalized));
				}
				var taskId = _asyncIdForTaskIds[taskIdNormalized];
				var currentListenerNode = GetDeepestOpenListenerNode(taskId, taskIdNormalized, string.Empty);
				// Dictionary.Add throws if the same async id is announced again before its bracket
				// node has been built.
				_currentDeepestNodeToAddBracket.Add(asyncIdNewNormalized, currentListenerNode);

			}
		}

		/// <summary>
		/// Only stops the bracket node's timer, and the node stays in the tree with its task roots.
		/// </summary>
		private void ProfilingServiceAsyncIdClosed(object sender, IProfilingMeasurementAsyncIdEventArgs args)
		{
			lock (_thisLock)
			{
				var asyncIdNewNormalized = GetNormalizedAsyncId(args);
				if (!_bracketNodesByAsyncId.TryGetValue(asyncIdNewNormalized, out var listenerNodeAsync))
				{
					throw new ApplicationException(string.Format("asyncIdNewNormalized {0} not contained in dictionary _bracketNodesByAsyncId. CreateAsyncId has not been called before or the provided asyncId does not belong to any ListenerNodeAsync!", asyncIdNewNormalized));
				}

				listenerNodeAsync.CloseTime(string.Empty);
			}
		}

		private void ProfilingServiceProfilingMeasurementEnded(object sender, IProfilingEventArgs args)
		{
			lock (_thisLock)
			{
				var taskIdNormalized = GetNormalizedTaskId(args);
				// The task id must already be mapped by a start event, and the async id found here
				// picks the stack to pop.
				var taskId = _asyncIdForTaskIds[taskIdNormalized];

				var stack = CurrentlyOpenNodes[taskId][taskIdNormalized];
				if (stack.Count == 0)
				{
					return;
				}

				// The popped node is closed with the end event's message, which LogEnd reports as
				// "updated".
				var currentNode = stack.Pop();
				currentNode.CloseTime(args.Message);

				if (currentNode.ParentNode != null && currentNode.ParentNode.IsRootNode)
				{
					//Closing the parentnode of root node is necessary so ShowTypeTime works correctly even if parent root node does not call ENDMONITOR
					currentNode.ParentNode.CloseTime("");
				}

				// An AsyncBracket end pops the task root, so the task's async mapping is dropped
				// and the next start on this task id can map again.
				if (currentNode.ProfilingTimeType == ProfilingTimeType.AsyncBracket)
				{
					_asyncIdForTaskIds.Remove(taskIdNormalized);
				}

				LogEnd(args, currentNode);
			}
		}

		private void ProfilingServiceProfilingMeasurementStarted(object sender, IProfilingEventArgs args)
		{
			lock (_thisLock)
			{
				int taskId;
				var taskIdNormalized = GetNormalizedTaskId(args);
				// A start event without an async id reuses the task's known async id, so nested
				// measurements stay inside the same bracket. Example: task 7 first started with
				// async id 3 and later starts with none, so taskId stays 3.
				if (!args.AsyncId.HasValue && _asyncIdForTaskIds.ContainsKey(taskIdNormalized))
				{
					taskId = _asyncIdForTaskIds[taskIdNormalized];
				}
				else
				{
					taskId = GetNormalizedAsyncId(args);
				}
				if (!_asyncIdForTaskIds.ContainsKey(taskIdNormalized))
				{
					_asyncIdForTaskIds.Add(taskIdNormalized, taskId);
				}

				var parentListenerNode = GetDeepestOpenListenerNode(taskId, taskIdNormalized, args.Message);
				IListenerNode currentListenerNode;
				// An AsyncBracket start adds no node: it pushes the deepest open node itself, and
				// the matching end event pops and closes that node.
				if (args.EventType == ProfilingTimeType.AsyncBracket)
				{
					currentListenerNode = parentListenerNode;
				}
				else
				{
					currentListenerNode = CreateListenerNode(parentListenerNode, args.Message, args.EventType, taskIdNormalized, args.HistoryDate, args.IsNetTime);
					parentListenerNode.AddChild(currentListenerNode);
				}

				if (!CurrentlyOpenNodes.ContainsKey(taskId))
				{
					CurrentlyOpenNodes.Add(taskId, new Dictionary<int, Stack<IListenerNode>>());
				}
				var stackDict = CurrentlyOpenNodes[taskId];
				if (!stackDict.ContainsKey(taskIdNormalized))
				{
					stackDict.Add(taskIdNormalized, new Stack<IListenerNode>());
				}

				stackDict[taskIdNormalized].Push(currentListenerNode);
				LogStart(args);
			}
		}

		/// <summary>
		/// Parameter names are swapped against the callers: asyncId receives the async id and
		/// taskId the normalized task id.
		/// </summary>
		private IListenerNode GetDeepestOpenListenerNode(int asyncId, int taskId, string message)
		{
			var listenerNode = GetRootNodeFromStructureDependingOnTask(asyncId, taskId, message);
			var resultNode = GetNodeToAdd(listenerNode);
			return resultNode;
		}

		private IListenerNode GetRootNodeFromStructureDependingOnTask(int asyncId, int taskId, string message)
		{
			if (!_rootNodesByAsyncId.ContainsKey(asyncId))
			{
				_rootNodesByAsyncId.Add(asyncId, new List<IListenerNode>());
			}

			var listenerNodes = _rootNodesByAsyncId[asyncId];
			// Roots are unique per task id within one async id, so a second start on the same task
			// reuses the root.
			var rootNodeForTaskId = listenerNodes.FirstOrDefault(x => x.TaskId == taskId);
			var asyncIdNew = asyncId;

			if (rootNodeForTaskId != null)
			{
				return rootNodeForTaskId;
			}

			IListenerNode root;
			if (asyncIdNew > -1)
			{
				if (!_bracketNodesByAsyncId.ContainsKey(asyncIdNew))
				{
					// Throws KeyNotFoundException unless AsyncIdCreated ran first for this async
					// id, and the entry is removed once the bracket exists.
					var currentListenerNode = _currentDeepestNodeToAddBracket[asyncIdNew];

					var parentNode = currentListenerNode;
					var taskIdNew = currentListenerNode.TaskId;
					// The bracket's text is prefixed with the message of the start event that
					// triggered its creation.
					var actualMessage = "Asynchronous processing.. " + message;
					var asyncNode = (ListenerNodeAsync)CreateListenerNodeAsync(parentNode, actualMessage, asyncIdNew, taskIdNew);
					_bracketNodesByAsyncId.Add(asyncIdNew, asyncNode);
					_currentDeepestNodeToAddBracket.Remove(asyncIdNew);
					parentNode.AddChild(asyncNode);
					asyncNode.ParentNode = parentNode;
				}

				var listenerNodeAsync = _bracketNodesByAsyncId[asyncIdNew];
				// The bracket keeps a separate root per task id, so parallel tasks under one async
				// id form sibling subtrees.
				root = listenerNodeAsync.GetTaskRootNode(taskId);
				if (root == null)
				{
					var message2 = string.Format("AsyncTaskRoot_taskID_{0}_asyncID_{1}", taskId, asyncIdNew);
					root = CreateListenerNode(listenerNodeAsync, message2, ProfilingTimeType.AsyncBracket, taskId, default(DateTime));
					listenerNodeAsync.AddChild(root);
					_rootNodesByAsyncId[asyncIdNew].Add(root);
				}
			}
			else
			{
				var message2 = string.Format("MainRoot_taskID_{0}_asyncID_{1}", taskId, asyncIdNew);
				// Main roots have no parent, with type Root. Example: no task id and no async id
				// gives the text "MainRoot_taskID_-1_asyncID_-1".
				root = CreateListenerNode(null, message2, ProfilingTimeType.Root, taskId, default(DateTime));
				_rootNodesByAsyncId[asyncIdNew].Add(root);
			}

			// Runs for both the bracket and main-root paths, and display listeners are told about
			// every new root built for a task id below zero.
			if (taskId < 0)
			{
				_rootNodeMainThread = root;
				OnClientProfilingDisplayChanged(new ProfilingDisplayChangedEventArgs(true));
			}

			return root;
		}

		/// <summary>
		/// Follows the chain of last children while each one is open and is not the node itself,
		/// and returns the deepest one reached. A closed last child stops the walk, so the next
		/// sibling is added next to it rather than inside it.
		/// </summary>
		private static IListenerNode GetNodeToAdd(IListenerNode listenerNode)
		{
			var validParent = listenerNode;

			while (validParent.GetLastChild() != null)
			{
				var child = validParent.GetLastChild();
				if (!validParent.Equals(child) && child.IsOpen)
				{
					validParent = child;
				}
				else
				{
					break;
				}
			}

			return validParent;
		}



		/// <summary>
		/// Root of the most recent root creation with a task id below zero, or null before any.
		/// </summary>
		public IListenerNode RootNodeMainThread => _rootNodeMainThread;

		/// <summary>
		/// Missing ids become -1, which the root lookup treats as no async bracket.
		/// </summary>
		private static int GetNormalizedTaskId(IProfilingEventArgs args)
		{
			return args.TaskId ?? -1;
		}

		private static int GetNormalizedAsyncId(IProfilingEventArgs args)
		{
			return args.AsyncId ?? -1;
		}

		private static int GetNormalizedTaskId(IProfilingMeasurementAsyncIdEventArgs args)
		{
			return args.TaskId ?? -1;
		}

		private static int GetNormalizedAsyncId(IProfilingMeasurementAsyncIdEventArgs args)
		{
			return args.AsyncId ?? -1;
		}

		protected virtual IListenerNode CreateListenerNode(IListenerNode parentNode, string text, ProfilingTimeType timeType, int taskId, DateTime historyDate = default(DateTime), bool isNetTime = true)
		{
			return new ListenerNode(parentNode, text, timeType, taskId, historyDate, isNetTime);
		}

		protected virtual IListenerNode CreateListenerNodeAsync(IListenerNode parentNode, string message, int asyncId, int taskId)
		{
			return new ListenerNodeAsync(parentNode, message, asyncId, taskId);
		}

		/// <summary>
		/// Builds a new flattened list of main roots and async task roots across all async ids on
		/// each read.
		/// </summary>
		public List<IListenerNode> AllRootNodes
		{
			get
			{
				return _rootNodesByAsyncId.SelectMany(p => p.Value).ToList();
			}
		}



		/// <summary>
		/// Skips formatting entirely unless Debug logging is enabled for the default category.
		/// </summary>
		private static void LogStart(IProfilingEventArgs args)
		{
			if (!TraceLog.IsLogEnabled(FrameworkLogCategory.Default, LogLevel.Debug))
			{
				return;
			}


			TraceLog.Debug(FrameworkLogCategory.Default, "Measurement started: {0}", args.Message);
		}

		private static void LogEnd(IProfilingEventArgs args, IListenerNode currentNode)
		{
			if (!TraceLog.IsLogEnabled(FrameworkLogCategory.Default, LogLevel.Debug))
			{
				return;
			}

			// An empty end message logs only the node, and otherwise the message is appended as
			// the update text.
			if (string.IsNullOrEmpty(args.Message))
			{
				TraceLog.Debug(FrameworkLogCategory.Default, "Measurement ended: {0}", currentNode.ToString());

			}
			else
			{
				TraceLog.Debug(FrameworkLogCategory.Default, "Measurement ended: {0}, updated: {1}", currentNode.ToString(), args.Message);
			}
		}

		/// <summary>
		/// Calls to this method are compiled in only when DEBUG is defined, and even then it
		/// returns at once while _logClientProfiling is false, its constructor value.
		/// </summary>
		[Conditional("DEBUG")]
		private void WriteToFile(string msg)
		{
			if (!_logClientProfiling)
			{
				return;
			}

			var filestreamPath = Environment.ExpandEnvironmentVariables(@"%temp%\ProfilingSteps.log");
			using (var writer = new StreamWriter(filestreamPath, true))
			{
				// Prefixes minutes, seconds and milliseconds of local time, then appends the line
				// to ProfilingSteps.log under %temp%.
				msg = string.Format("{0:mm':'ss':'fff} {1}", DateTime.Now, msg);
				writer.WriteLine(msg);
			}
		}



	}



}
