/*
 * Describes an object of type IDomWriter.OBJECT_FACTORY_OBJECT_TYPE, adding a root tag name that
 * callers can read and change.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

namespace dramevel.ip.bi.@base.service.xml.impl
{
	using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.impl;
	using dramevel.ip.bi.@base.service.session;
	using dramevel.ip.bi.@base.service.xml;

	using java.lang;


	[Implements(new string[] { "dramevel.ip.bi.base.service.xml.IDomWriterObjectDescription" })]
	public class DomWriterObjectDescription : DefaultObjectDescription, IDomWriterObjectDescription
	{
		// Null until setRootTagName is called. The setter accepts any value, including null, and
		// can be called again at any time.
		private string rootName;
		[LineNumberTable(new byte[] { 159, 158, 107 }), MethodImpl(MethodImplOptions.NoInlining)]
		public DomWriterObjectDescription() : base(IDomWriter.OBJECT_FACTORY_OBJECT_TYPE)
		{
		}

		public virtual string getRootTagName()
		{
			return rootName;
		}

		public virtual void setRootTagName(string name)
		{
			rootName = name;
		}
	}

}
