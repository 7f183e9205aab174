using System;
using x = java;

namespace java.util.concurrent {
	/// <summary>
	/// Raised by a future's get when its task ended with an exception, which is its cause.
	/// </summary>
	public class ExecutionException : x.lang.Exception {
		public ExecutionException() : base() { }
		public ExecutionException(x.lang.Throwable cause) : base(cause) { }
	}
}
