using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables
{
    /// <summary>
    /// Characteristic that backs a variable, with member access support and a link back to its
    /// query view.
    /// </summary>
    public interface IINAVariableCharacteristic : IProviderCharacteristic, IProviderMemberAccessSupport
    {
        /**
        * @return true if literals are supported, false otherwise.
        */
        bool supportsLiterals();

        /**
         * @return a reference to the query view the variable is created on.
         */
        IProviderQueryView getQueryView();
    }
}
