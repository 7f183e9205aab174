/*
 * Six string constants name core commands; each value is the prefix
 * "dramevel.ip.bi.pioneer.core.command." followed by a camel-case command name. Because they are
 * const, callers compile the strings in, so a changed value only reaches assemblies rebuilt
 * against it.
 */
namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Names under which the core commands are registered in the command processors.
    /// </summary>
    public static class CrCommandConstants
    {
        public const string InsertQuery = "dramevel.ip.bi.pioneer.core.command.insertQuery";
        public const string InsertFormulaDataSource = "dramevel.ip.bi.pioneer.core.command.insertFormulaDataSource";
        public const string Refresh = "dramevel.ip.bi.pioneer.core.command.refresh";
        public const string RefreshSingleDp = "dramevel.ip.bi.pioneer.core.command.refreshSingleDp";
        public const string ChangeDataSource = "dramevel.ip.bi.pioneer.core.command.changeDataSource";
        public const string GetDataSourceInfoChangeDataSource = "dramevel.ip.bi.pioneer.core.command.getDataSourceInfoChangeDataSource";
    }
}
