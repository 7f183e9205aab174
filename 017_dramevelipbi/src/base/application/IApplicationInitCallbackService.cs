/*
 * A core service with two hooks, one for application start and one for application close, each
 * given a single string.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.service;

namespace dramevel.ip.bi.@base.application
{
	[Implements(new string[] {
		"dramevel.ip.bi.base.service.ICoreService"})]
	public interface IApplicationInitCallbackService : ICoreService
	{
		void applicationInit(string s);

		void applicationClose(string s);
	}
}
