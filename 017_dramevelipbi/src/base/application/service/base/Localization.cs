/*
 * Holds two public string code constants, one plain and one prefixed for service use, on a class
 * whose only member besides them is an empty constructor.
 */
using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.@base.application.service.@base {
    
    public class Localization : java.lang.Object {
        
        public const string _0001 = "0001";
        
        public const string _SERVICE_0001 = "Service_0001";
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(7)]
        public Localization() {
        }
    }
}
