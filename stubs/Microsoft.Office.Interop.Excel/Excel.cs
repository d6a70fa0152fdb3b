// Stand-in for the Excel interop: an application holding workbooks and their worksheets by name; nothing is shown.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform { xlWindows = 2 }

    public interface Application
    {
        int SheetsInNewWorkbook { get; set; }

        Workbooks Workbooks { get; }

        bool Visible { get; set; }
    }

    public class ApplicationClass : Application
    {
        public ApplicationClass() { Workbooks = new Workbooks(this); }

        public int SheetsInNewWorkbook { get; set; } = 3;

        public Workbooks Workbooks { get; private set; }

        public bool Visible { get; set; }
    }

    public class Workbooks
    {
        private readonly ApplicationClass application;
        internal readonly List<Workbook> List = new List<Workbook>();
        private int created;

        internal Workbooks(ApplicationClass application) { this.application = application; }

        /// <summary>Workbooks numbered from 1 in the order they were opened or created.</summary>
        public Workbook this[object index] { get { return List[Convert.ToInt32(index) - 1]; } }

        /// <summary>Opens a workbook file; its one worksheet is named Sheet1.</summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword,
            object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter,
            object AddToMru, object Local, object CorruptLoad)
        {
            // Only Filename is used, and only to check that the file exists; ReadOnly, Password
            // and the other arguments are ignored here, though Excel's Open honours them.
            if (!File.Exists(Filename))
                throw new COMException("'" + Filename + "' could not be found.");
            return Add(Path.GetFileName(Filename), "Sheet1");
        }

        internal Workbook Add(string name, params string[] sheetNames)
        {
            Workbook book = new Workbook(this, name ?? "Book" + ++created);
            foreach (string sheet in sheetNames)
                book.Sheets.List.Add(new Worksheet(book, sheet));
            List.Add(book);
            return book;
        }
    }

    public class Workbook
    {
        internal readonly Workbooks Owner;

        internal Workbook(Workbooks owner, string name)
        {
            Owner = owner;
            Name = name;
            Sheets = new Sheets();
        }

        public string Name { get; private set; }

        public Sheets Sheets { get; private set; }

        public Sheets Worksheets { get { return Sheets; } }

        /// <summary>
        /// SaveChanges and Filename are ignored and nothing is written, unlike Excel's Close, which
        /// saves the workbook when SaveChanges is true.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook) { Owner.List.Remove(this); }
    }

    public class Sheets
    {
        internal readonly List<Worksheet> List = new List<Worksheet>();

        /// <summary>A worksheet by its number from 1 or by its name.</summary>
        public object get_Item(object index)
        {
            Worksheet sheet = index is string ? List.FirstOrDefault(s => s.Name == (string)index)
                : Convert.ToInt32(index) >= 1 && Convert.ToInt32(index) <= List.Count ? List[Convert.ToInt32(index) - 1] : null;
            if (sheet == null)
                throw new COMException("Invalid index " + index + ".");
            return sheet;
        }

        [IndexerName("_Default")]
        public object this[object index] { get { return get_Item(index); } }
    }

    public class Worksheet
    {
        private readonly Workbook parent;

        internal Worksheet(Workbook parent, string name)
        {
            this.parent = parent;
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>With neither Before nor After given, copies the sheet into a new workbook.</summary>
        public void Copy(object Before, object After)
        {
            // A copy keeps the sheet's name even next to the original, where Excel would rename
            // it, such as Sheet1 (2).
            Worksheet target = Before as Worksheet ?? After as Worksheet;
            if (target == null)
                parent.Owner.Add(null, Name);
            else
                target.parent.Sheets.List.Insert(target.parent.Sheets.List.IndexOf(target) + (target == Before ? 0 : 1), new Worksheet(target.parent, Name));
        }
    }
}
