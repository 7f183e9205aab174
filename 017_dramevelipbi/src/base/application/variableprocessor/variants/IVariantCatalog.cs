/*
 * Models a catalog of variants under a settable context type and context name. It returns user and
 * public variants as IUnmodifiableList values and can create either kind. Creating a public
 * variant also takes a user name.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.application.@base;
namespace dramevel.ip.bi.@base.application.variableprocessor.variants {
    public interface IVariantCatalog {
        VariantContextType getContextType();
        IUnmodifiableList/*<? extends IVariant>*/ getUserVariants();
        IUnmodifiableList/*<? extends IVariant>*/ getPublicVariants();
        IVariant createUserVariant(string name);
        IVariant createPublicVariant(string username, string name);
        string getContextName();
        void setContextType(VariantContextType vct);
        void setContextName(string s);
    }
}
