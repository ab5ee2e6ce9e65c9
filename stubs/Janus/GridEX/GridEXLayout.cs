// Stands in for the Janus controls (Janus.Windows.GridEX): the grid's saved layout.
using System;
using System.Xml;

namespace Janus.Windows.GridEX
{
    // LayoutString is a small XML text (this stand-in's own format):
    //   <GridEXLayoutData>
    //     <RootTable DataMember="Version">
    //       <Column Key="VersionId" DataMember="VersionId" Caption="Version" Visible="True" ColumnType="Text"
    //               EditType="NoEdit" Width="80" ShowInFieldChooser="True" ActAsSelector="False" FormatString="" />
    //       <Column Key="Icon" DataMember="" Caption="" ColumnType="Image" Width="24" />
    //       <SortKey Column="VersionId" SortOrder="Descending" />
    //     </RootTable>
    //   </GridEXLayoutData>
    // Only Key is required. DataMember defaults to Key; DataMember="" makes an unbound column (filled by code).
    // Caption defaults to Key, Visible to True, Width to 100, ColumnType to Text (Text|CheckBox|Link|Image|ImageAndText),
    // EditType to Default (Default|NoEdit|TextBox|CheckBox|Combo|DropDownList|Custom). Columns show in the order listed.
    // A RootTable without Column elements (or an empty LayoutString) takes its columns from the data source.
    public class GridEXLayout
    {
        public GridEXLayout() { LayoutString = ""; }
        public string Key { get; set; }
        public string LayoutString { get; set; }

        internal static GridEXTable Parse(string layout)
        {
            var table = new GridEXTable();
            if (string.IsNullOrEmpty(layout) || layout.Trim().Length == 0) return table;
            var doc = new XmlDocument();
            doc.LoadXml(layout);
            XmlElement root = doc.DocumentElement.LocalName == "RootTable" ? doc.DocumentElement : doc.DocumentElement["RootTable"];
            if (root == null) return table;
            table.DataMember = root.GetAttribute("DataMember");
            table.Caption = root.GetAttribute("Caption");
            foreach (XmlNode n in root.ChildNodes)
            {
                var e = n as XmlElement;
                if (e == null || e.LocalName != "Column") continue;
                var c = new GridEXColumn(e.GetAttribute("Key"));
                if (e.HasAttribute("DataMember")) c.DataMember = e.GetAttribute("DataMember");
                if (e.HasAttribute("Caption")) c.Caption = e.GetAttribute("Caption");
                if (e.HasAttribute("Visible")) c.Visible = bool.Parse(e.GetAttribute("Visible"));
                if (e.HasAttribute("Width")) c.Width = int.Parse(e.GetAttribute("Width"));
                if (e.HasAttribute("ColumnType")) c.ColumnType = (ColumnType)Enum.Parse(typeof(ColumnType), e.GetAttribute("ColumnType"), true);
                if (e.HasAttribute("EditType")) c.EditType = (EditType)Enum.Parse(typeof(EditType), e.GetAttribute("EditType"), true);
                if (e.HasAttribute("ShowInFieldChooser")) c.ShowInFieldChooser = bool.Parse(e.GetAttribute("ShowInFieldChooser"));
                if (e.HasAttribute("ActAsSelector")) c.ActAsSelector = bool.Parse(e.GetAttribute("ActAsSelector"));
                if (e.HasAttribute("FormatString")) c.FormatString = e.GetAttribute("FormatString");
                table.Columns.Add(c);
            }
            foreach (XmlNode n in root.ChildNodes)
            {
                var e = n as XmlElement;
                if (e == null || e.LocalName != "SortKey" || table.Columns[e.GetAttribute("Column")] == null) continue;
                SortOrder order = e.HasAttribute("SortOrder") ? (SortOrder)Enum.Parse(typeof(SortOrder), e.GetAttribute("SortOrder"), true) : SortOrder.Ascending;
                table.SortKeys.Add(new GridEXSortKey(table.Columns[e.GetAttribute("Column")], order));
            }
            return table;
        }
    }
}
