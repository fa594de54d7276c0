// Stand-in for Excel's interop library (Microsoft.Office.Interop.Excel); Excel is a host program.
// Only the members ExcelReader calls. Workbooks.Open reads the whole .xlsx/.xls file with the
// ExcelDataReader package; cells then give the values Excel would (double, DateTime, string, bool).
using System;
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// A workbook file is read whole in Open, with ExcelDataReader, into one list of row arrays per
    /// sheet, and Worksheet and Range only index that list with 1-based rows and columns; the file
    /// is closed before Open returns.
    /// </summary>
    public enum XlCellType { xlCellTypeLastCell = 11 }

    public class Application
    {
        private readonly Workbooks workbooks = new Workbooks();

        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get { return workbooks; } }
        /// <summary>
        /// Quit and Close do nothing here, while in Excel they end the application and close the
        /// workbook.
        /// </summary>
        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            Workbook classeur = new Workbook();
            using (FileStream flux = File.Open(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader lecteur = ExcelReaderFactory.CreateReader(flux))
            {
                do
                {
                    List<object[]> lignes = new List<object[]>();
                    while (lecteur.Read())
                    {
                        object[] ligne = new object[lecteur.FieldCount];
                        lecteur.GetValues(ligne);
                        lignes.Add(ligne);
                    }
                    Worksheet feuille = new Worksheet(lecteur.Name, lignes);
                    classeur.Worksheets.Add(feuille);
                    if (lecteur.IsActiveSheet || classeur.ActiveSheet == null)
                        classeur.ActiveSheet = feuille;
                } while (lecteur.NextResult());
            }
            return classeur;
        }
    }

    public class Workbook
    {
        private readonly List<Worksheet> worksheets = new List<Worksheet>();

        public object ActiveSheet { get; internal set; }
        public List<Worksheet> Worksheets { get { return worksheets; } }
        public void Close(object SaveChanges, object Filename, object RouteWorkbook) { }
    }

    public class Worksheet
    {
        private readonly string name;
        private readonly Range cells;
        private readonly Range usedRange;

        internal Worksheet(string name, List<object[]> lignes)
        {
            this.name = name;
            // Plage des cellules qui ont un contenu (A1 seule pour une feuille vide)
            int premiereLigne = int.MaxValue, premiereColonne = int.MaxValue, derniereLigne = 1, derniereColonne = 1;
            for (int i = 0; i < lignes.Count; i++)
                for (int j = 0; j < lignes[i].Length; j++)
                    if (lignes[i][j] != null && !(lignes[i][j] is DBNull))
                    {
                        premiereLigne = Math.Min(premiereLigne, i + 1);
                        premiereColonne = Math.Min(premiereColonne, j + 1);
                        derniereLigne = Math.Max(derniereLigne, i + 1);
                        derniereColonne = Math.Max(derniereColonne, j + 1);
                    }
            cells = new Range(lignes, 1, 1, int.MaxValue, int.MaxValue);
            usedRange = new Range(lignes, Math.Min(premiereLigne, derniereLigne), Math.Min(premiereColonne, derniereColonne), derniereLigne, derniereColonne);
        }

        public string Name { get { return name; } }
        public Range UsedRange { get { return usedRange; } }
        public Range Cells { get { return cells; } }
    }

    public class Range
    {
        private readonly List<object[]> lignes;
        private readonly int row, column, lastRow, lastColumn;

        internal Range(List<object[]> lignes, int row, int column, int lastRow, int lastColumn)
        {
            this.lignes = lignes;
            this.row = row;
            this.column = column;
            this.lastRow = lastRow;
            this.lastColumn = lastColumn;
        }

        // Valeur de la cellule (appelée sur une seule cellule) : null si elle est vide
        public object Value
        {
            // Only the top-left cell of the range is read, whereas Excel gives a two-dimensional
            // array for a range of several cells.
            get
            {
                if (row > lignes.Count || column > lignes[row - 1].Length || lignes[row - 1][column - 1] is DBNull)
                    return null;
                return lignes[row - 1][column - 1];
            }
        }
        public int Row { get { return row; } }
        public int Column { get { return column; } }

        // Cellule (ligne, colonne) en base 1 par rapport au coin haut gauche de la plage
        public object this[object row, object column]
        {
            get
            {
                int i = this.row - 1 + Convert.ToInt32(row), j = this.column - 1 + Convert.ToInt32(column);
                return new Range(lignes, i, j, i, j);
            }
        }

        // Seule xlCellTypeLastCell est appelée : la dernière cellule de la plage utilisée
        public Range SpecialCells(XlCellType type, object value)
        {
            // The type is ignored, so every call gives the last cell of the used range, unlike
            // Excel, which answers other cell types differently.
            return new Range(lignes, lastRow, lastColumn, lastRow, lastColumn);
        }
    }
}
