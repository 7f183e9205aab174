using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using System;
using java.util;

namespace dramevel.ip.bi.pioneer.core.models.variants {
    /// <summary>
    /// Class expose a variant to users script and individual variant knowledge
    /// </summary>
    public class CrVariant : CrBicsBase, IEquatable<CrVariant> {

        /// <summary>
        /// Variant description
        /// </summary>
        public string Description {
            get {
                return ((IVariant)BicsObject).getText();
            }
            set {
                ((IVariant)BicsObject).setText(value);
            }
        }

        /// <summary>
        /// Variant technical name
        /// </summary>
        public string TechnicalName {
            get {
                return ((IVariant)BicsObject).getName();
            }
            // Setting the name upper-cases it and throws on null. RenameTechnicalName does not
            // upper-case, so names set through it may differ in case.
            set {
                ((IVariant)BicsObject).setName(value.ToUpper());
            }
        }

        /// <summary>
        /// Is default variant?
        /// </summary>
        public bool DefaultVariant {
            get {
                return ((IVariant)BicsObject).isDefaultVariant();
            }
            set {
                ((IVariant)BicsObject).setDefaultVariant(value);
            }
        }

        /// <summary>
        /// Is user variant? Otherwise, it is a public variant
        /// </summary>
        public bool UserVariant {
            get {
                return ((IVariant)BicsObject).isUserVariant();
            }
        }

        public IVariant Variant {
            get {
                return (IVariant)BicsObject;
            }
        }

        public override string RefKey {
            get {
                return TechnicalName;
            }
        }

        public string VariantXml {
            get {
                return ((IVariant)BicsObject).getVariantXml();
            }
        }

        /// <summary>
        /// Remove variant
        /// </summary>
        public bool Remove() {
            return ((IVariant)BicsObject).delete();
        }

        /// <summary>
        /// Save changes to variant
        /// </summary>
        public bool Save() {
            return ((IVariant)BicsObject).save();
        }

        /// <summary>
        /// Save variant with modified variant xml
        /// </summary>
        /// <param name="iVariantXml">variant xml (to replace the current variant xml)</param>
        public bool Save(string iVariantXml) {
            return ((IVariant)BicsObject).save(iVariantXml);
        }

        /// <summary>
        /// Save variant for used in Java API
        /// </summary>
        public bool Save(Map iVariableProcessors) {
            return ((IVariant)BicsObject).save(iVariableProcessors);
        }

        /// <summary>
        /// Check if equal with another CrVariant entity
        /// </summary>
        /// <param name="iVariant"></param>
        /// <returns></returns>
        public bool Equals(CrVariant iVariant) {

            // If parameter is null, return false.
            if (iVariant == null) {
                return false;
            }

            // If run-time types are not exactly the same, return false.
            if (this.GetType() != iVariant.GetType()) {
                return false;
            }

            // Equality and the hash code use only the technical name, so two variants with the
            // same name compare equal even when their descriptions or kinds differ.
            if (TechnicalName != iVariant.TechnicalName) {
                return false;
            }

            return true;
        }

        public override bool Equals(Object obj) {
            return this.Equals(obj as CrVariant);
        }

        public static bool operator ==(CrVariant iVariant1, CrVariant iVariant2) {

            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(iVariant1, iVariant2)) {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)iVariant1 == null) || ((object)iVariant2 == null)) {
                return false;
            }

            return iVariant1.Equals(iVariant2);
        }

        public static bool operator !=(CrVariant iVariant1, CrVariant iVariant2) {
            return !(iVariant1 == iVariant2);
        }

        public override int GetHashCode() {
            // The hash code is 0 when no underlying variant exists; a null technical name on an
            // existing variant throws.
            if (Variant == null) return 0;
            return TechnicalName.GetHashCode();
        }

        /// <summary>
        /// Method to rename the description of a variant (BIP specific)
        /// </summary>
		/// <param name="iName">The new name</param>
		public bool RenameDescription(string iName) {
            IVariant bicsVariant = (IVariant)BicsObject;

            // rename the description
            bicsVariant.setText(iName);

            // get the xml for the variant
            string variantXml = bicsVariant.getVariantXml();

            // save the variant
            return bicsVariant.save(variantXml);
        }

        /// <summary>
        /// Method to rename the technical name of a variant (BIP specific)
        /// </summary>
		/// <param name="iTechnicalName">The new technical name</param>
		public bool RenameTechnicalName(string iTechnicalName) {
            IVariant bicsVariant = (IVariant)BicsObject;

            // rename the technical name
            bicsVariant.setName(iTechnicalName);

            // get the xml for the variant
            string variantXml = bicsVariant.getVariantXml();

            // save the variant
            return bicsVariant.save(variantXml);
        }
    }
}
