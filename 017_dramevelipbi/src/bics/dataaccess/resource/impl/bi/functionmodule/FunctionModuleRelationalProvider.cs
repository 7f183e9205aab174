/*
 * Exposes an RFC function module as a relational query source. isApplicable reads the function
 * module name and data table name from the service description's extended properties, creates the
 * function and finds the named table, first among the tables parameters and then among the
 * exporting parameters. initialization copies matching properties into importing parameters and
 * builds the field list from the table's row structure. getResultSet runs the function once and
 * caches a result set over the table. isApplicable must have succeeded before initialization is
 * called, because initialization dereferences the function and row structure it sets.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.bics.dataaccess.provider.relational;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.functionmodule {
    [Implements(new[] {
        "dramevel.ip.bi.bics.dataaccess.provider.relational.IRelationalQuery"
    })]
    public class FunctionModuleRelationalProvider : RfcService, IRelationalQuery, ISystemService, IServiceBase, IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject {
        public FunctionModuleRelationalProvider() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isApplicable() {
            // Once an earlier call has created a function, this returns true without repeating the
            // lookup.
            if (this.function != null) {
                return true;
            }
            IRelationalServiceDescription desc = (IRelationalServiceDescription)this.getServiceDescription();
            this.functionName = (string)desc.getPropertiesExt().get("FUNCTION_MODULE_NAME");
            this.dataTableName = (string)desc.getPropertiesExt().get("DATA_TABLE_NAME");
            // Both properties must be present and the base check must pass before any function is
            // created through the proxy.
            if (this.functionName != null && this.dataTableName != null && base.isApplicable()) {
                this.function = this.getRfcProxy().createFunctionWithGracefulFailure(this.functionName);
                if (this.function != null) {
                    IRfcStructure tables = this.function.getTablesParameters();
                    // The flag records where the table was found, so getResultSet can read it from
                    // the same parameter set after execution.
                    if (tables.hasField(this.dataTableName)) {
                        this.dataTableIsTablesParameter = true;
                    }
                    else {
                        tables = this.function.getExportingParameters();
                        // Clearing tables means a name found in neither parameter set leaves the
                        // provider not applicable.
                        if (!tables.hasField(this.dataTableName)) {
                            tables = null;
                        }
                    }
                    if (tables != null) {
                        this.dataTable = tables.getTable(this.dataTableName);
                        if (this.dataTable != null) {
                            // initialization later reads column names, types and descriptions from
                            // this row structure.
                            this.dataTableStructure = this.dataTable.createNewStructureOfTableRowType();
                            if (this.dataTableStructure != null) {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initialization() {
            base.initialization();
            IRelationalServiceDescription desc = (IRelationalServiceDescription)this.getServiceDescription();
            // Every extended property is offered, but only keys that match an importing parameter
            // name are set, so FUNCTION_MODULE_NAME is copied only if the function has an
            // importing parameter of that name.
            Iterator it = desc.getPropertiesExt().entrySet().iterator();
            IRfcStructure importingParameters = this.function.getImportingParameters();
            while (it.hasNext()) {
                MapEntry entry = (MapEntry)it.next();
                string key = (string)entry.getKey();
                if (importingParameters.hasField(key)) {
                    string val = (string)entry.getValue();
                    importingParameters.set(key, val);
                }
            }
            string[] columns = this.dataTableStructure.getFields();
            this.fields = new ArrayList(columns.Length);
            foreach (string column in columns) {
                IRfcFieldAccessor fieldAccessor = this.dataTableStructure.createFieldAccessor(column);
                RfcFieldDataType type = this.dataTableStructure.getFieldType(fieldAccessor);
                // Columns of any other type are left out, so a table with five columns, two of
                // them of another type, yields three fields.
                if (type.isNumber() || type.isString() || type.isDateTime()) {
                    this.fields.add(new FunctionModuleRelationalProviderField(column, this.dataTableStructure.getFieldDescription(fieldAccessor), type, fieldAccessor));
                }
            }
            this.infoProvider = new ef(this);
        }

        public virtual dramevel.ip.bi.@base.application.@base.IObject getInfoProvider() {
            return this.infoProvider;
        }

        public virtual Collection getFields() {
            return this.fields;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IResultSet getResultSet() {
            // The function is executed at most once per instance, and later calls return the
            // cached result set, including one built after a failed execution.
            if (this.result == null) {
                // A null return from execute is treated as success; any non-null return yields a
                // result set over a null table.
                if (this.function.execute() == null) {
                    IRfcTable table;
                    if (this.dataTableIsTablesParameter) {
                        // The table is fetched again from the parameters after execution rather
                        // than reusing dataTable.
                        table = this.function.getTablesParameters().getTable(this.dataTableName);
                    }
                    else {
                        table = this.function.getExportingParameters().getTable(this.dataTableName);
                    }
                    this.result = new FunctionModuleRelationProviderResultSet(table);
                }
                else {
                    this.result = new FunctionModuleRelationProviderResultSet(null);
                }
            }
            return this.result;
        }

        // Each instance carries its own importing parameter values and cached result set.
        public override bool isShareable() {
            return false;
        }

        [HideFromJava]
        dramevel.ip.bi.@base.application.IApplication IService.getApplication() {
            return this.getApplication();
        }

        // Null until isApplicable creates it.
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function;
        public const string FUNCTION_MODULE_NAME = "FUNCTION_MODULE_NAME";
        public const string DATA_TABLE_NAME = "DATA_TABLE_NAME";
        internal string functionName;
        private string dataTableName;
        private bool dataTableIsTablesParameter = false;
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable dataTable;
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure dataTableStructure;
        private Collection fields;
        private dramevel.ip.bi.@base.application.@base.IObject infoProvider;
        private FunctionModuleRelationProviderResultSet result;
    }
}
