/*
 * Contract for reading and writing an extend value as a string, plus a full-width literal that a
 * nested class hidden from Java repeats.
 */
namespace dramevel.ip.bi.@base.application.display.attributes {
    
    
    public interface IAttributeExtendByString {
        public const string FULL_WIDTH = "100%";
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        sealed class __Fields {
            public const string FULL_WIDTH = "100%";
            private __Fields() {
            }
        }
        void setExtend(string s);
        
        string getExtend();
    }
}
