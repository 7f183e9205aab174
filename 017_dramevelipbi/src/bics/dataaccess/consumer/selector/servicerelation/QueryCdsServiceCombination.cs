/*
 * Holds a query name, a CDS view name and a service name together as an immutable value. It is
 * built through the static create factory or the public constructor, read back through three
 * getters, and ToString renders all three for display.
 */
using System;
using java;
using ikvm.runtime;
using ikvm.@internal;
using IKVM.Attributes;
using Object = java.lang.Object;
using StringBuffer = java.lang.StringBuffer;
using System2 = java.lang.System2;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.servicerelation
{
	public class QueryCdsServiceCombination : Object, IQueryCdsServiceCombination
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private String queryName;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private String cdsViewName;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private String serviceName;

		/// <summary>
		/// Hands back the concrete type only through its interface. The arguments are stored
		/// unchanged, with no null or empty checks.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static IQueryCdsServiceCombination create(String queryName, String cdsViewname, String serviceName)
		{
			return new QueryCdsServiceCombination(queryName, cdsViewname, serviceName);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public QueryCdsServiceCombination(String queryName, String cdsViewname, String serviceName)
		{
			this.queryName = queryName;
			cdsViewName = cdsViewname;
			this.serviceName = serviceName;
		}

		public virtual String getQueryName()
		{
			return queryName;
		}

		public virtual String getCdsviewName()
		{
			return cdsViewName;
		}

		public virtual String getServiceName()
		{
			return serviceName;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override String ToString()
		{
			// Produces three labelled lines, each ending with the platform's line.separator
			// property, so the result also ends with a separator. A null field appends as the text
			// "null", as StringBuffer.append does.
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("Queryname : ");
			stringBuffer.append(queryName);
			stringBuffer.append(System2.getProperty("line.separator"));
			stringBuffer.append("CdsViewname : ");
			stringBuffer.append(cdsViewName);
			stringBuffer.append(System2.getProperty("line.separator"));
			stringBuffer.append("Servicename : ");
			stringBuffer.append(serviceName);
			stringBuffer.append(System2.getProperty("line.separator"));
			return stringBuffer.ToString();
		}
	}
}
