/*
 * A store of IApplicationCacheObject values keyed by string, with a presence check, a put, a get
 * and two clear methods: one with no arguments and one taking a string key.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.bag
{
	public interface IApplicationCacheBag
	{
		bool hasObject(string s);

		void putObject(string s, IApplicationCacheObject iaco);

		IApplicationCacheObject getObject(string s);

		void clear();

		void clear(string s);
	}
}
