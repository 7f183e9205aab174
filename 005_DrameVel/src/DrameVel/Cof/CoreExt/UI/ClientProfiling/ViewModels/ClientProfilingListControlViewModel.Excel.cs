using System.Collections.Generic;
using System.Xml;
using Microsoft.Office.Interop.Excel;

namespace DrameVel.Cof.CoreExt.UI.ClientProfiling.ViewModels
{
    public partial class ClientProfilingListControlViewModel
    {
        /// <summary>
        /// Sheet row of the first step that the statistic transformation writes; the steps follow
        /// one a row in document order.
        /// </summary>
        private const int FirstStepRow = 9;

        /// <summary>
        /// Groups the rows of every step's descendants below the step's own row, so the outline
        /// follows the profiling tree. Top-level steps stay visible, deeper groups are collapsed.
        /// </summary>
        private void GroupRowsByLevel(dynamic sheet, bool summaryAbove)
        {
            sheet.Outline.SummaryRow = summaryAbove ? XlSummaryRow.xlSummaryAbove : XlSummaryRow.xlSummaryBelow;

            var groups = new List<ExcelGroup>();
            var steps = GenerateXmlDocument().SelectNodes("//step");
            for (int i = 0; i < steps.Count; i++)
            {
                var descendants = steps[i].SelectNodes(".//step").Count;
                if (descendants > 0)
                {
                    var row = FirstStepRow + i;
                    groups.Add(new ExcelGroup(row + 1, row + descendants, steps[i].ParentNode is XmlElement parent && parent.Name == "profilingRoot"));
                }
            }

            foreach (var group in groups)
            {
                sheet.Range[$"{group.Start}:{group.End}"].Rows.Group();
            }
            foreach (var group in groups)
            {
                if (!group.IsVisible)
                {
                    sheet.Range[$"{group.Start}:{group.End}"].EntireRow.Hidden = true;
                }
            }
        }
    }
}
