/*
 * Holds the settings for a CSV export: output directory, file name, export mode, display mode and
 * a free custom parameter string. Plain setters store the values and getters read them back. Only
 * getDirectory changes what it returns, by adding a trailing backslash to the stored path. The
 * class is abstract and its constructor internal, so instances come from subclasses in this
 * assembly, with the modes starting as QueryView and ResultSet.
 */
using System;

using java;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export;

namespace dramevel.ip.bi.bicsmodules.export.impl {
    public abstract class CSVExportConfiguration : global::java.lang.Object, ICSVExportConfiguration {

        internal CSVExportConfiguration() {
            // These defaults stay in effect until setExportMode or setDisplayMode is called.
            exportMode = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.ICSVExportConfiguration.ExportMode.QueryView;
            displayMode = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.ICSVExportConfiguration.DisplayMode.ResultSet;
        }

        public virtual void setDirectory(string directory) {
            this.directory = directory;
        }

        public virtual string getDirectory() {
            if (directory == null) {
                return null;
            }
            if (!global::java.lang.String.instancehelper_endsWith(directory, "\\")) {
                directory = new global::java.lang.StringBuilder().append(directory).append("\\").ToString();
            }
            return directory;
        }

        public virtual void setFileName(string fileName) {
            this.fileName = fileName;
        }

        public virtual string getFileName() {
            return fileName;
        }

        public virtual void setExportMode(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.ICSVExportConfiguration.ExportMode exportMode) {
            this.exportMode = exportMode;
        }

        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.ICSVExportConfiguration.ExportMode getExportMode() {
            return exportMode;
        }

        public virtual void setCustomParameter(string param) {
            customParameter = param;
        }

        public virtual string getCustomParameter() {
            return customParameter;
        }

        public virtual void setDisplayMode(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.ICSVExportConfiguration.DisplayMode displayMode) {
            this.displayMode = displayMode;
        }

        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.ICSVExportConfiguration.DisplayMode getDisplayMode() {
            return displayMode;
        }

        private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.ICSVExportConfiguration.ExportMode exportMode;

        private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.ICSVExportConfiguration.DisplayMode displayMode;

        private string directory;

        private string fileName;

        private string customParameter;
    }
}
