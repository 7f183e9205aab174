/*
 * Specializes the shared interop serializer for Excel by naming the creator and adding custom
 * property bags that describe the chart or grid shown in the first view. Each override looks up
 * the model item behind the first view of the main command context and writes nothing when that
 * item is not of the expected kind. Chart settings are built as one XML string and embedded raw,
 * while grid settings are written as individual Bool entries.
 */
using System.Xml;
using dramevel.ip.bi.pioneer.core.serializing;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;

namespace dramevel.ip.bi.pioneer.excel.serializing
{
    /// <inheritdoc />
    public class EaInteropSerializing : CrInteropSerializing
    {
        /// <summary>
        /// The element name of the creator
        /// </summary>
        public const string cELEMENT_PQUERY_CREATOR_PIONEER_EXCEL = "Pioneer Office Excel";

        /// <summary>
        /// The name of the chart parameters
        /// </summary>
        public const string cNAME_ID_CHART_PARAMETERS = "CHART_PARAMETERS";

        /// <inheritdoc />
        public EaInteropSerializing(bool iCompressBicsStateXml, bool iIncludePrompts)
            : base(iCompressBicsStateXml, iIncludePrompts)
        {
        }

        /// <inheritdoc />
        protected override string GetCreator()
        {
            return cELEMENT_PQUERY_CREATOR_PIONEER_EXCEL;
        }

        /// <inheritdoc />
        protected override void WritePQueryCustomChartProperties(XmlWriter iWriter)
        {
            // TryGetModelItem is followed by an as-cast, so both a missing item and a non-chart
            // item lead to the early return below.
            var chartItem = EaTypes.Instance.TryGetModelItem(EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext.FirstView.ModelObject) as EaItemChart;
            if (chartItem == null)
            {
                return;
            }

            // The bag groups five entries, each identified by a nameID attribute: timestamp,
            // plugin version, type, value and serialization format.
            iWriter.WriteStartElement("Bag");
            iWriter.WriteAttributeString("nameID", "1");

            iWriter.WriteStartElement("Date");
            iWriter.WriteAttributeString("nameID", "SI_TIMESTAMP");
            // The timestamp is local time formatted with the current culture, so the text differs
            // between machines and locales.
            iWriter.WriteElementString("Value", System.DateTime.Now.ToString());
            iWriter.WriteEndElement();

            iWriter.WriteStartElement("String");
            iWriter.WriteAttributeString("nameID", "SI_PLUGIN_VERSION");
            // WriteRaw emits the text without escaping; for these fixed values the output is the
            // same as WriteString.
            iWriter.WriteRaw("1");
            iWriter.WriteEndElement();

            iWriter.WriteStartElement("String");
            iWriter.WriteAttributeString("nameID", "SI_TYPE");
            iWriter.WriteRaw(cNAME_ID_CHART_PARAMETERS);
            iWriter.WriteEndElement();

            iWriter.WriteStartElement("String");
            iWriter.WriteAttributeString("nameID", "SI_VALUE");
            // Writing raw keeps the chart parameter XML as nested markup instead of escaping its
            // angle brackets into text.
            iWriter.WriteRaw(WriteChartProperties(chartItem));
            iWriter.WriteEndElement();

            iWriter.WriteStartElement("String");
            iWriter.WriteAttributeString("nameID", "SI_SERIALIZATION");
            iWriter.WriteRaw("xml");
            iWriter.WriteEndElement();
            
            iWriter.WriteEndElement();
        }

        private string WriteChartProperties(EaItemChart iChartItem)
        {
            // Builds one flat CHART_PARAMETERS element with a child per setting, wrapping each
            // value in CDATA so markup characters in a title stay text. Enum settings are cast to
            // int, so a chart type of 3 becomes <CHART_TYPE><![CDATA[3]]></CHART_TYPE>. Other
            // values use their default string form.
            return ""
                    + string.Format("<{0}>", cNAME_ID_CHART_PARAMETERS)
                    + string.Format("<{0}><![CDATA[{1}]]></{0}>", "CHART_TYPE", (int)iChartItem.Chart.ChartType)
                    + string.Format("<{0}><![CDATA[{1}]]></{0}>", "CHART_STYLE", iChartItem.Chart.ChartStyle)
                    + string.Format("<{0}><![CDATA[{1}]]></{0}>", "CHART_SERIES_NAME_LEVEL", (int)iChartItem.SeriesNameLevel)
                    + string.Format("<{0}><![CDATA[{1}]]></{0}>", "CHART_CATEGORY_LABEL_LEVEL", (int)iChartItem.CategoryLabelLevel)
                    + string.Format("<{0}><![CDATA[{1}]]></{0}>", "CHART_PLOT_BY", (int)iChartItem.Chart.PlotBy)
                    + string.Format("<{0}><![CDATA[{1}]]></{0}>", "CHART_COLOR", iChartItem.Chart.ChartColor)
                    + string.Format("<{0}><![CDATA[{1}]]></{0}>", "CHART_AUTOSCALING", iChartItem.Chart.AutoScaling)
                    + string.Format("<{0}><![CDATA[{1}]]></{0}>", "CHART_TITLE_TEXT", iChartItem.Chart.ChartTitle)
                    + string.Format("<{0}><![CDATA[{1}]]></{0}>", "CHART_DEPTH_PERCENT", iChartItem.Chart.DepthPercent)
                    + string.Format("<{0}><![CDATA[{1}]]></{0}>", "CHART_ELEVATION", iChartItem.Chart.Elevation)
                    + string.Format("<{0}><![CDATA[{1}]]></{0}>", "CHART_GAP_DEPTH", iChartItem.Chart.GapDepth)
                    + string.Format("<{0}><![CDATA[{1}]]></{0}>", "CHART_HAS_DATA_TABLE", iChartItem.Chart.HasDataTable)
                    + string.Format("<{0}><![CDATA[{1}]]></{0}>", "CHART_HAS_LEGEND", iChartItem.Chart.HasLegend)
                    + string.Format("<{0}><![CDATA[{1}]]></{0}>", "CHART_HAS_PIVOT_FIELDS", iChartItem.Chart.HasPivotFields)
                    + string.Format("<{0}><![CDATA[{1}]]></{0}>", "CHART_HAS_TITLE", iChartItem.Chart.HasTitle)
                    + string.Format("<{0}><![CDATA[{1}]]></{0}>", "CHART_HEIGHT_PERCENT", iChartItem.Chart.HeightPercent)
                    + string.Format("<{0}><![CDATA[{1}]]></{0}>", "CHART_PLOT_VISIBLE_ONLY", iChartItem.Chart.PlotVisibleOnly)
                    + string.Format("<{0}><![CDATA[{1}]]></{0}>", "CHART_SIZE_WITH_WINDOW", iChartItem.Chart.SizeWithWindow)
                    + string.Format("<{0}><![CDATA[{1}]]></{0}>", "CHART_WALLS_AND_GRIDLINES_2D", iChartItem.Chart.WallsAndGridlines2D)
                    + string.Format("<{0}><![CDATA[{1}]]></{0}>", "CHART_LEGEND_POSITION", (int)iChartItem.Chart.LegendPosition)
                     + string.Format("</{0}>", cNAME_ID_CHART_PARAMETERS)
                ;
        }

        /// <inheritdoc />
        protected override void WritePQueryCustomGridProperties(XmlWriter iWriter)
        {
            // Same lookup as for charts, but here the item must be a grid.
            var gridItem = EaTypes.Instance.TryGetModelItem(EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext.FirstView.ModelObject) as EaItemGrid;

            if (gridItem == null)
            {
                return;
            }

            // Unlike the chart bag, this bag is written in an explicit namespace and carries the
            // nameID SI_CUSTOM_GRID.
            iWriter.WriteStartElement("Bag", "http://enterprise.businessobjects.com/4.0/infoobject");

            iWriter.WriteAttributeString("nameID", "SI_CUSTOM_GRID");

            iWriter.WriteStartElement("Bool");
            iWriter.WriteAttributeString("nameID", "SI_GRID_APPLY_DEFAULT_FORMATS");
            // Each Bool entry holds the string form of the matching grid setting's BoolValue,
            // written raw without escaping.
            iWriter.WriteRaw(gridItem.ApplyFormatting.BoolValue.ToString());
            iWriter.WriteEndElement();

            iWriter.WriteStartElement("Bool");
            iWriter.WriteAttributeString("nameID", "SI_GRID_DISPLAY_SYMBOLS");
            iWriter.WriteRaw(gridItem.HierarchyDisplayType.BoolValue.ToString());
            iWriter.WriteEndElement();

            iWriter.WriteStartElement("Bool");
            iWriter.WriteAttributeString("nameID", "SI_GRID_OPTIMUM_CELL_WIDTH_HEIGHT");
            iWriter.WriteRaw(gridItem.AutoFit.BoolValue.ToString());
            iWriter.WriteEndElement();

            iWriter.WriteStartElement("Bool");
            iWriter.WriteAttributeString("nameID", "SI_GRID_REPEAT_MEMBERS");
            iWriter.WriteRaw(gridItem.DisplayRepeatedTexts.BoolValue.ToString());
            iWriter.WriteEndElement();

            iWriter.WriteStartElement("Bool");
            iWriter.WriteAttributeString("nameID", "SI_GRID_REPEAT_TITLES");
            iWriter.WriteRaw(gridItem.DisplayRepeatedTitles.BoolValue.ToString());
            iWriter.WriteEndElement();

            iWriter.WriteStartElement("Bool");
            iWriter.WriteAttributeString("nameID", "SI_GRID_DISPLAY_SCALING_UNITS_IN_HEADER");
            iWriter.WriteRaw(gridItem.DisplayScalingUnitsInHeader.BoolValue.ToString());
            iWriter.WriteEndElement();

            // Closes the bag. Each entry above closes its own element, so the nesting stays
            // balanced.
            iWriter.WriteEndElement();
        }
    }
}
