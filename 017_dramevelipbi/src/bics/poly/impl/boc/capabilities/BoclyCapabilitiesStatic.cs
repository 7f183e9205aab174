using System;

namespace dramevel.ip.bi.bics.poly.impl.boc.capabilities
{
	partial class BoclyCapabilitiesStatic
	{
		/// <summary>
		/// Static variable capabilities for this connection type: submitting never resets the query
		/// and member values are never validated.
		/// </summary>
		internal sealed class AnonymousClassIPolyCapabilitiesStaticVariable : pritatix.lang.Object, dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticVariable
		{
			public bool isSubmissionResettingQuery()
			{
				return false;
			}

			public bool validateMemberValues()
			{
				return false;
			}

			internal AnonymousClassIPolyCapabilitiesStaticVariable(BoclyCapabilitiesStatic enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}

			internal BoclyCapabilitiesStatic enclosingInstance;
		}
	}
}
