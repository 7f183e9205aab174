/*
 * Exposes the inherited CrTypes instance as CnTypes through a hiding cast.
 */
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.controls.utils
{
    public class CnTypes : CrTypes
    {
        public new static CnTypes Instance
        {
            get { return (CnTypes)_instance; }
        }
    }
}
