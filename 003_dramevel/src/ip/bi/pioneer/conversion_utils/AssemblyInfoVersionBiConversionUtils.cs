/*
 * Exposes one public constant holding a dot-terminated version prefix; the class carries no other
 * state or behaviour.
 */
using System.CodeDom.Compiler;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace dramevel.ip.bi.pioneer.conversion_utils {
	public class AssemblyInfoVersionBiConversionUtils {
		public AssemblyInfoVersionBiConversionUtils()
		{
		}

        public const string AssemblyInfoConstant = "2.8.2301.";
    }
}
