using System;
using System;
using System;
using System;
using System;
using System;
using System;
using IKVM.Attributes;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.provider.designtime.variable
{
	/// <summary>
	/// This interface handles all the logic related to the dependent variables.
	/// </summary>
	public interface IProviderDtVariableDependingOn
	{

		/// <summary>
		/// Name of the RFC parameter that carries the objects a variable depends on. These strings
		/// must match the remote function's field names exactly, including case.
		/// </summary>
		public const string RFC_DEPENDENT_ON = "DEPENDENT_ON";
		/// <summary>
		/// Field in the dependency table that holds the dependent object's name.
		/// </summary>
		public const string RFC_FIELD_NAME = "NAME";
		public const string RFC_FIELD_REF_CHAR = "REFERENCE_CHAR";
		public const string RFC_FIELD_CHAVL = "CHAVL";
		public const string RFC_FIELD_0HIENM = "0HIENM";
		public const string RFC_FIELD_VARIABLE_NAME = "VAR_NAME";
		/// <summary>
		/// The constant name ends in RSZCOMPID while the value is "RSZCOMPDIR". Use the value as
		/// written, because that is what the remote structure is matched on.
		/// </summary>
		public const string RFC_FIELD_RSZCOMPID = "RSZCOMPDIR";
		/// <summary>
		/// Name of the returned table whose rows use the field names above.
		/// </summary>
		public const string RFC_TABLE_VARIABLE_DEP_EXT = "E_T_VARIABLES_DEP_EXT";

		/// <returns> true if the variable is dependent on one or more
		///         characteristic(s) or another variable </returns>
		bool isDependingOn();

		/// <returns> returns the list of objects(characteristic or variable)
		///         which the variable depends on </returns>
		[SignatureAttribute("()Ljava/util/List<Ljava/lang/String;>;")]
		List getDependingOnList();

		/// <returns> true if the variable is compounded. </returns>
		bool isCompounded();

		/// <returns> true if the variable is hierarchy dependent. </returns>
		bool isHierarchyDependent();
	}
}
