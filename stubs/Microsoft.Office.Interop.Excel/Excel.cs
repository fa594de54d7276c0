// Stand-in for Excel's interop library (Microsoft.Office.Interop.Excel); Excel is a host program.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlCellType { xlCellTypeLastCell = 11 }

    public class Application
    {
        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get; }
        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        { throw new NotImplementedException(); }
    }

    public class Workbook
    {
        public object ActiveSheet { get; }
        public List<Worksheet> Worksheets { get; }
        public void Close(object SaveChanges, object Filename, object RouteWorkbook) { }
    }

    public class Worksheet
    {
        public string Name { get; }
        public Range UsedRange { get; }
        public Range Cells { get; }
    }

    public class Range
    {
        public object Value { get; }
        public int Row { get; }
        public int Column { get; }
        public object this[object row, object column] { get { throw new NotImplementedException(); } }
        public Range SpecialCells(XlCellType type, object value) { throw new NotImplementedException(); }
    }
}
