/*
 * Holds parameters with int indexes. set returns an IParamterListEntry, so calls can be chained.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.parameter {
    public interface IParamterListEntry {
        Collection/*<IParameter>*/ getParameters();
        IParameter get(int i);
        int[] getIndexes();
        IParamterListEntry set(IParameter ip, int i);
    }
}
