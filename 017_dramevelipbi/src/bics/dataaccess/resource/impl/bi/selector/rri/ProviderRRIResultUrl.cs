/*
 * Wraps a single URL string as an IResultUrl result whose type is always ResultType.URL.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri {
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using java.lang;
	using dramevel.ip.bi.@base.application.rri;

	#region Attributes

	[Implements(new string[] { "dramevel.ip.bi.base.application.rri.IResultUrl" })]
    public class ProviderRRIResultUrl : Object, IResultUrl {
        
        #region Fields

        // Set once by the constructor and never changed; null or empty text is stored as given,
        // since no check is made.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string url;

        #endregion Fields
        
        #region Constructors

        [LineNumberTable(new byte[] { 159, 161, 104, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProviderRRIResultUrl(string url) {
            this.url = url;
        }
        #endregion Constructors
        
        #region Methods

        public virtual string getUrl() {
            return url;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(36)]
        public virtual ResultType getType() {
            // Constant: the reported type does not depend on the stored url, even when that url is
            // null or empty.
            return ResultType.URL;
        }

        #endregion
    }

    #endregion
}
