/*
 * Base for anything carrying a value; getValue returns object, so callers cast the result.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign {
#pragma warning disable 1987
    public interface ITdValue /*<T>*/ {

        object /*T*/ getValue();
    }
#pragma warning restore 1987
}
