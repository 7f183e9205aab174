/*
 * Describes a data provider for workbook conversion: display and data entry flags, identifiers,
 * its workbook, dimension and variable names, local formulas, and its XML both as text and as a
 * node. SetKey is the only member that takes input. With no access modifier, the interface is
 * visible only inside its assembly.
 */
using System.Collections.Generic;
using System.Xml;

namespace dramevel.ip.bi.pioneer.excel.wbconversion.model
{
    interface IBExDataProvider
    {
        bool RepeatMembers { get; }
        bool ShowScalingFactors { get; }
        string Key { get; } 
        string Genuniid { get; }
        string Alias { get; }
        bool RefersToQueryView { get; }
        bool DataEntryEnabled { get; }
        string Text { get; }
        bool RestoreSavedViewState { get; }
        EaBExWorkbook Workbook { get; }
        bool FlatList { get; }

        List<string> GetDimensions();
        List<string> GetVariables();
        List<string> LocalFormulas { get; }
        string BExXmlString { get; }
        XmlNode BExXmlNode { get; }

        void SetKey(string iKey);
    }
}
