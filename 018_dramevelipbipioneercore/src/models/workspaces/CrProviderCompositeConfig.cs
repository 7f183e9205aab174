/*
 * Collects the settings for a composite provider and its query: the inherited Name and
 * Description, a query name and description, the local providers to combine, and union-related
 * flags, each held as a property object owned by this config. Setting Provider switches the config
 * to updating an existing composite and copies its name, minus the prefix, and its description.
 * IsValid adds this class's rules to the base check, and the two name-proposal methods fill Name
 * and QueryName from column data before letting the workspace adjust them.
 */
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.main;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    public class CrProviderCompositeConfig : CrProviderConfig
    {
        #region Constants
        public const string PROPERTY_QUERY_NAME = "QueryName";
        public const string PROPERTY_QUERY_DESCRIPTION = "QueryDescription";
        public const string PROPERTY_REFERENCE_QUERY_NAME = "ReferenceQueryName";
        public const string PROPERTY_REFERENCE_QUERY_DESCRIPTION = "ReferenceQueryDescription";
        public const string PROPERTY_OVERWRITE_EXISTING = "OverwriteExisting";
        public const string PROPERTY_UNION = "Union";
        #endregion Constants

        #region Fields
        /// <summary>
        /// Existing composite being updated; null while a new one is defined, which
        /// UpdateCompositeProvider reports.
        /// </summary>
        ICrProviderComposite mProvider;

        CoPropertyString mQueryName;
        CoPropertyString mQueryDescription;

        /// <summary>
        /// Local providers to combine; replaced by the PartProviders setter or reduced to a single
        /// entry by TrySetProvider.
        /// </summary>
        List<ICrProviderLocal> mPartProviders;

        // for union
        CoPropertyString mReferenceQueryName;

        CoPropertyBool mOverwriteExisting;

        CoPropertyBool mUnion;

        CoPropertyString mReferenceQueryDescription;

        #endregion Fields

        public CrProviderCompositeConfig()
        {
            mQueryName = new CoPropertyString();
            mQueryName.Name = PROPERTY_QUERY_NAME;
            mQueryName.Owner = this;
            mQueryDescription = new CoPropertyString();
            mQueryDescription.Name = PROPERTY_QUERY_DESCRIPTION;
            mQueryDescription.Owner = this;
            mReferenceQueryName = new CoPropertyString();
            mReferenceQueryName.Name = PROPERTY_REFERENCE_QUERY_NAME;
            mReferenceQueryName.Owner = this;
            mReferenceQueryDescription = new CoPropertyString();
            mReferenceQueryDescription.Name = PROPERTY_REFERENCE_QUERY_DESCRIPTION;
            mReferenceQueryDescription.Owner = this;
            mOverwriteExisting = new CoPropertyBool();
            mOverwriteExisting.Name = PROPERTY_OVERWRITE_EXISTING;
            mOverwriteExisting.Owner = this;
            mUnion = new CoPropertyBool();
            mUnion.Name = PROPERTY_UNION;
            mUnion.Owner = this;

            mPartProviders = new List<ICrProviderLocal>();
        }


        public override bool IsValid()
        {
            // Base rule first: Name and Description must both contain non-whitespace.
            if (!base.IsValid())
                return false;

            if (!IsSelfValid())
                return false;

            return true;
        }

        /// <summary>
        /// Collects all failures into one flag instead of returning early, so every check below
        /// runs.
        /// </summary>
        private bool IsSelfValid()
        {
            bool isValid = true;


            if (Name == null)
                isValid = false;
            if (Description == null)
                isValid = false;

            string name = Name.StringValue.Trim();
            if (name == "")
                isValid = false;
            // The trimmed name must be 4 to 9 characters long and contain at least one digit:
            // 'QUANT7' and 'ABC1' pass, 'SALES' fails for lack of a digit, 'AB1' is too short.
            if (name.Length <= 3 || name.Length >= 10)
                isValid = false;
            if (!Regex.IsMatch(name, @"[0-9]"))
                isValid = false;

            string description = Description.StringValue.Trim();
            if (description == "")
                isValid = false;
            // Descriptions longer than 255 characters after trimming are rejected.
            if (description.Length > 255)
                isValid = false;

            if (QueryName.StringValue.Trim() == "")
                isValid = false;
            // A composite also needs a non-blank query name and at least one part provider.
            if (PartProviders.Count == 0)
                isValid = false;

            return isValid;

        }
        public virtual string GetQueryTechnicalName()
        {
            // The query technical name is '$', then the workspace prefix, then QueryName; with
            // prefix 'XY' and query 'REVEN' it is '$XYREVEN'.
            return GetCompProvQueryPrefix() + QueryName.StringValue;
        }

        public override bool TrySetProvider(ICrProviderBase iProviderBase)
        {
            bool success = false;
            // Only local providers are accepted; a match replaces the whole part-provider list
            // with that one provider, while anything else leaves the list untouched and returns
            // false.
            ICrProviderLocal cppRep = iProviderBase as ICrProviderLocal;
            if (cppRep != null)
            {
                mPartProviders.Clear();
                mPartProviders.Add(cppRep);
                success = true;
            }
            return success;
        }

        public bool UpdateCompositeProvider
        {
            get
            {
                return mProvider != null;
            }
        }

        /// <summary>
        /// set from via UpdateExistingCompProv COmmand in CompProvPanel
        /// </summary>
        public ICrProviderComposite Provider
        {
            get { return mProvider; }
            set
            {
                mProvider = value;
                if (mProvider != null)
                {
                    // The stored provider name is expected to start with the full prefix, and that
                    // many characters are cut off so Name holds only the user part: with prefix
                    // '@3XY', '@3XYQUANT7' becomes 'QUANT7'. A name shorter than the prefix makes
                    // Remove throw ArgumentOutOfRangeException.
                    int prefixLength = GetFullPrefix().Length;

                    Name.StringValue = mProvider.Name.Remove(0, prefixLength);
                    Description.StringValue = mProvider.Description;

                    LoadProviders();
                }
            }
        }

        public CoPropertyString ReferenceQueryName
        {
            get { return mReferenceQueryName; }
        }


        public CoPropertyString ReferenceQueryDescription
        {
            get { return mReferenceQueryDescription; }
            set { mReferenceQueryDescription = value; }
        }

        public CoPropertyString QueryName
        {
            get
            {
                return mQueryName;
            }
        }

        public CoPropertyString QueryDescription
        {
            get
            {
                return mQueryDescription;
            }
        }

        public List<ICrProviderLocal> PartProviders
        {
            get { return mPartProviders; }
            set { mPartProviders = value; }
        }

        public CoPropertyBool OverwriteExisting
        {
            get { return mOverwriteExisting; }
        }
        
        public CoPropertyBool Union
        {
            get { return mUnion; }
            set { mUnion = value; }
        }

        private void LoadProviders()
        {
            PartProviders.Clear();

            if (mProvider != null)
            {
                foreach (var cProv in mProvider.PartProviders)
                {
                }
            }
        }

        public void GenerateNameProposalFromColumns()
        {
            // 5 chars of column 1 + current second (avoid double names)
            if (mPartProviders[0] != null)
            {
                // Reads the first column of the first part provider, so at least one part provider
                // with at least one column must be present.
                string columnName = mPartProviders[0].ColumnInfos[0].Name;

                Description.StringValue = columnName;

                int initialLength = Math.Min(columnName.Length, 5);
                // First 5 characters plus the current second (0 to 59): 'Quantity' at second 7
                // gives 'Quant7', which GenerateNameProposal upper-cases to 'QUANT7', within the
                // length rule of IsSelfValid.
                string initialName = columnName.Substring(0, initialLength) + DateTime.Now.Second;
                GenerateNameProposal(initialName);
            }
        }



        public void GenerateNameProposalForCompProvQuery(string iQueryName)
        {

            // The query takes over the provider description as it stands at this call.
            mQueryDescription.StringValue = Description.StringValue;

            // The query name is cut to 5 characters before the workspace check, so 'Revenue'
            // becomes 'Reven'.
            if (iQueryName.Length > 5)
            {
                iQueryName = iQueryName.Substring(0, 5);
            }

            mQueryName.StringValue = iQueryName;

            // The workspace may return a replacement name; a null or empty result keeps the
            // truncated name.
            string newName = Workspace.CheckQueryName(this, true);
            if (!string.IsNullOrEmpty(newName))
            {
                // A returned name may carry the query prefix; it is stripped so QueryName stays
                // without it, since GetQueryTechnicalName adds the prefix again.
                if (newName.StartsWith(GetCompProvQueryPrefix()))
                {
                    newName = newName.Remove(0, GetCompProvQueryPrefix().Length);
                }
                mQueryName.StringValue = newName;
            }
        }
    }
}
