/*
 * Holds a variant context as a plain, mutable pair of name and type, with no validation and no
 * link to any catalog; both values stay unset until assigned.
 */
using System;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using dramevel.ip.bi.pioneer.core.boe;
using java.util;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.pioneer.core.models.variants
{
    public class CrVariantContext
    {

        /// <summary>
        /// Backing fields for the two properties below; nothing else reads or writes them.
        /// </summary>
        private String mName;
        private VariantContextType mType;

        /// <summary>
        /// Context name
        /// </summary>
        public String Name
        {
            get { return mName; }
            set { mName = value; }
        }
        /// <summary>
        /// Context type
        /// </summary>
        public VariantContextType Type
        {
            get { return mType; }
            set { mType = value; }
        }

    }
}
