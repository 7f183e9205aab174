/*
 * An event source for transient hierarchies. A hierarchy is saved under one string together with
 * an ITransientHierarchy, read and removed by two strings, and one event type is published for
 * repository changes.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.bics.dataaccess.consumer.metadata;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies
{
	[Implements(new string[] {
		"dramevel.ip.bi.base.event.IEventSource"})]
	public interface ITransientHierarchyRepository : dramevel.ip.bi.@base.@event.IEventSource
	{
		// A static field on an interface, which needs a C# version that allows static interface
		// members; it is created once when the interface's static data is initialized.
		public static readonly dramevel.ip.bi.@base.@event.EventType TRANSIENT_HIERARCHY_REPOSITORY_CHANGED = dramevel.ip.bi.@base.@event.EventType.create("TRANSIENT_HIERARCHY_REPOSITORY_CHANGED");

		// Returns an IDomReader, not the ITransientHierarchy that save takes.
		dramevel.ip.bi.@base.service.xml.IDomReader getTransientHierarchy(string s1, string s2);

		bool saveTransientHierarchy(string s, ITransientHierarchy ith);

		bool removeTransientHierarchy(string s1, string s2);

		// HideFromJava keeps this nested class out of the Java view while it repeats the event
		// type as an ordinary class field.
		[HideFromJava]
		public sealed class __Fields
		{
			public static readonly dramevel.ip.bi.@base.@event.EventType TRANSIENT_HIERARCHY_REPOSITORY_CHANGED;

			private __Fields()
			{
			}

			static __Fields()
			{
				// Copies the interface field's reference, so both names point to the same
				// EventType object.
				TRANSIENT_HIERARCHY_REPOSITORY_CHANGED = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyRepository.TRANSIENT_HIERARCHY_REPOSITORY_CHANGED;
			}
		}
	}
}
