using System;
using x = pritatix;

namespace pritatix.util.concurrent {
	/// <summary>
	/// Has only a parameterless constructor, so it carries neither message nor cause.
	/// </summary>
	public class ExecutionException : x.lang.Exception {
		public ExecutionException() : base() { }
	}
}
