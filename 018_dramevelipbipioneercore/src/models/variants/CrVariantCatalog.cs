/*
 * Exposes a wrapped variant catalog to scripts as lists of CrVariant adapters. Each list request
 * goes back to the catalog's getUserVariants or getPublicVariants. Every entry is wrapped through
 * the session's BICS factory with this object as parent, so each call returns new lists that
 * reflect the catalog's current state.
 */
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.Connections.Http;

namespace dramevel.ip.bi.pioneer.core.models.variants
{
    public class CrVariantCatalog : CrBicsBase
    {
        public IVariantCatalog VariantCatalog
        {
            get
            {
                return ((IVariantCatalog)BicsObject);
            }
        }

        public int Count
        {
            get
            {
                // Builds both adapter lists just to count them, so every read runs both catalog
                // list calls and wraps every entry.
                return GetUserVariants().Count + GetPublicVariants().Count;
            }
        }

        public override string RefKey
        {
            get
            {
                // Joins the context name directly with the context type, with no separator.
                return VariantCatalog.getContextName() + VariantCatalog.getContextType();
            }
        }

        /// <summary>
        /// Create user variant
        /// </summary>
        /// <param name="iDescription">User variant description</param>
        public CrVariant CreateUserVariant(string iDescription)
        {
            IVariant bicsVariant = ((IVariantCatalog)BicsObject).createUserVariant(iDescription);

            return (CrVariant)CrSession.Instance.BicsFactory.createModelAdapter(bicsVariant, this);
        }

        /// <summary>
        /// Create public variant
        /// </summary>
        /// <param name="iDescription">Public variant description</param>
        /// <param name="iTechnicalName">Public variant technical name</param>
        public CrVariant CreatePublicVariant(string iDescription, string iTechnicalName)
        {
            // The catalog takes the technical name first and the description second, the reverse
            // of this method's parameter order.
            IVariant bicsVariant = ((IVariantCatalog)BicsObject).createPublicVariant(iTechnicalName, iDescription);

            return (CrVariant)CrSession.Instance.BicsFactory.createModelAdapter(bicsVariant, this);
        }

        /// <summary>
        /// Reads entries by index and casts each to IVariant. The adapters are created afresh on
        /// each call, so comparing them relies on CrVariant's equality by runtime type and
        /// technical name, not on object identity.
        /// </summary>
        private List<CrVariant> GetVariants(bool iUserVariants)
        {
            List<CrVariant> lVariants = new List<CrVariant>();
            IVariantCatalog lCatalog = ((IVariantCatalog)BicsObject);

            dramevel.ip.bi.@base.application.@base.IUnmodifiableList lUserVariants;

            if (iUserVariants)
                lUserVariants = lCatalog.getUserVariants();
            else
                lUserVariants = lCatalog.getPublicVariants();

            for (int lVariantCounter = 0; lVariantCounter < lUserVariants.size(); lVariantCounter++)
            {
                IVariant lVariant = lUserVariants.get(lVariantCounter) as IVariant;
                CrVariant lVariantHolder = (CrVariant)CrSession.Instance
                    .BicsFactory.createModelAdapter(lVariant, this);
                lVariants.Add(lVariantHolder);
            }
            return lVariants;
        }

        public List<CrVariant> GetUserVariants()
        {
            return GetVariants(true);
        }

        public List<CrVariant> GetPublicVariants()
        {
            return GetVariants(false);
        }
    }
}
