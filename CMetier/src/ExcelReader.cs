/*
 * Reads worksheet cells through Excel automation, one at a time from left to right and top to
 * bottom, and copies them into a DataTable. Opening starts an Excel instance, loads the workbook
 * read-only and takes the row and column bounds from the sheet's last used cell, with the cursor
 * at (1,1). Read returns each cell as text and advances the cursor, and Close shuts the instance
 * down and resets the state. getNomsFeuilles and getDataTableExcel each start their own instance
 * and close it both on success and on failure.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using System.Diagnostics;
using System.IO;
using System.Data;

namespace CMetier
{
    public class ExcelReader
    {
        private Microsoft.Office.Interop.Excel.Application m_Application;
        private int m_ProcessId;
        private Workbook m_Workbook;
        private Worksheet m_Worksheet;
        private int m_ColumnCount;
        private int m_ColumnIndex;
        /// <summary>
        /// Set once Read has returned the cell at the last row and last column; a further Read then
        /// throws.
        /// </summary>
        private bool m_EndOfStream;
        private int m_RowCount;
        private int m_RowIndex;
        private string m_Value;

        /// <summary>
        /// Not checked against the column count, unlike setRowIndex.
        /// </summary>
        public void setColumnIndex(int index)
        {
            m_ColumnIndex = index;
        }

        /// <summary>
        /// Also clears the end flag, so the cursor can be moved back after the sheet has been read
        /// to the end.
        /// </summary>
        public void setRowIndex(int index)
        {
            m_RowIndex = index;
            m_EndOfStream = false;
            if (m_RowIndex > m_RowCount)
                m_EndOfStream = true;
        }

        public bool EndOfStream { get { return m_EndOfStream; } }

        public ExcelReader()
        {
            initialisation();
        }

        /// <summary>
        /// -1 marks that no sheet is loaded.
        /// </summary>
        private void initialisation()
        {
            m_ProcessId = -1;
            m_EndOfStream = false;
            m_RowIndex = -1;
            m_RowCount = -1;
            m_ColumnIndex = -1;
            m_ColumnCount = -1;
        }

        /// <summary>
        /// The workbook is closed without saving. DisplayAlerts is set back to true before Quit,
        /// and the final reset clears the bounds so the next Open starts fresh.
        /// </summary>
        public void Close()
        {
            m_Worksheet = null;
            // Aussi après un échec de l'ouverture : le classeur ou l'application peuvent manquer
            if (m_Workbook != null)
                m_Workbook.Close(false, Type.Missing, Type.Missing);
            m_Workbook = null;
            if (m_Application != null)
            {
                m_Application.DisplayAlerts = true;
                m_Application.Quit();
            }
            m_Application = null;
            // Libère les objets du tableur qui ne sont plus référencés, pour que son processus se termine
            GC.Collect();
            GC.WaitForPendingFinalizers();
            initialisation();
        }

        public void Open(string FilePath)
        {
            Open(FilePath, null);
        }

        /// <summary>
        /// Only NullReferenceException is caught here; other errors reach the caller, which in
        /// getDataTableExcel logs them and closes.
        /// </summary>
        public void Open(string FilePath, string WorksheetName)
        {
            try
            {
                m_Application = new Microsoft.Office.Interop.Excel.Application();
                m_Application.DisplayAlerts = false;
                // The third argument opens the file read-only, and with alerts off Excel shows no
                // dialogs.
                m_Workbook = m_Application.Workbooks.Open(FilePath, Type.Missing, true, Type.Missing, Type.Missing,
                                                          Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                          Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                          Type.Missing, Type.Missing);
                if (string.IsNullOrEmpty(WorksheetName))
                {
                    m_Worksheet = (Worksheet)m_Workbook.ActiveSheet;
                    SetWorksheetAttributes();
                }
                else
                {
                    // GetWorksheet falls back to the active sheet when no sheet has this name.
                    m_Worksheet = GetWorksheet(WorksheetName);
                }
            }

            catch (NullReferenceException e)
            {
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// Returns null when opening or listing fails; Close runs in both cases.
        /// </summary>
        public List<string> getNomsFeuilles(string FilePath)
        {
            try
            {
                List<string> nomsFeuilles = new List<string>();

                m_Application = new Microsoft.Office.Interop.Excel.Application();
                m_Application.DisplayAlerts = false;
                m_Workbook = m_Application.Workbooks.Open(FilePath, Type.Missing, true, Type.Missing, Type.Missing,
                                                          Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                          Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                          Type.Missing, Type.Missing);

                foreach (Worksheet feuille in m_Workbook.Worksheets)
                {
                    nomsFeuilles.Add(feuille.Name);
                }

                Close();
                return nomsFeuilles;
            }

            catch (Exception e)
            {
                Console.WriteLine(e);
                Close();
                return null;
            }
        }


        /// <summary>
        /// Columns are named "1", "2", … after their position, so a sheet that ends in column C
        /// gives columns "1", "2" and "3".
        /// </summary>
        public DataTable getDataTableExcel(string nomFichier, string nomFeuille)
        {
            try
            {
                Open(nomFichier, nomFeuille);
                DataTable dt = new DataTable(nomFeuille);

                for (int j = 1; j <= m_ColumnCount; j++)
                {
                    DataColumn column = new DataColumn(j.ToString());
                    dt.Columns.Add(column);
                }

                // Une seule cellule : la feuille est vide pour le tableur
                if (m_RowCount != 1 || m_ColumnCount != 1)
                {
                    // Read walks the cells in the same row order, and m_RowCount × m_ColumnCount
                    // calls consume exactly the cells up to the last one, so Read does not reach
                    // its exception here. A sheet with content only in A1 gives one column and no
                    // rows.
                    for (int i = 1; i <= m_RowCount; i++)
                    {
                        DataRow row = dt.NewRow();

                        for (int j = 0; j < m_ColumnCount; j++)
                        {
                            row[j] = Read();
                        }

                        dt.Rows.Add(row);
                    }
                }

                Close();

                return dt;
            }

            catch (Exception e)
            {
                Console.WriteLine(e);
                Close();
                return null;
            }
        }

        /// <summary>
        /// On a 2 × 2 sheet, successive calls return (1,1), (1,2), (2,1) and (2,2), then set the
        /// end flag; empty cells come back as empty strings.
        /// </summary>
        public string Read()
        {
            if (!m_EndOfStream)
            {
                m_Value = string.Empty;
                Range cell = (Range)m_Worksheet.Cells[m_RowIndex, m_ColumnIndex];
                m_Value = (cell.Value != null) ? cell.Value.ToString() : string.Empty;
                if (m_ColumnIndex == m_ColumnCount)
                {
                    if (m_RowIndex < m_RowCount)
                    {
                        m_RowIndex++;
                        m_ColumnIndex = 1;
                    }
                    else
                    {
                        m_EndOfStream = true;
                    }
                }
                else
                {
                    m_ColumnIndex++;
                }
                return m_Value;
            }
            throw new EndOfStreamException();
        }

        private int GetProcessId(Process[] ExcelProcessesBefore, Process[] ExcelProcessesAfter)
        {
            bool exists = false;
            int current_id = -1;
            if (ExcelProcessesBefore.Length == 0 && ExcelProcessesAfter.Length == 1)
            {
                current_id = ExcelProcessesAfter[0].Id;
            }
            else
            {
                foreach (Process process_after in ExcelProcessesAfter)
                {
                    exists = true;
                    foreach (Process process_before in ExcelProcessesBefore)
                    {
                        if (process_after.Id == process_before.Id)
                        {
                            exists = false;
                        }
                    }
                    if (exists)
                    {
                        current_id = process_after.Id;
                    }
                }
            }
            return current_id;
        }

        /// <summary>
        /// Also sets m_Worksheet and its bounds; when no name matches, the active sheet is used
        /// instead.
        /// </summary>
        private Worksheet GetWorksheet(string WorksheetName)
        {
            foreach (Worksheet worksheet in m_Workbook.Worksheets)
            {
                if (worksheet.Name == WorksheetName)
                {
                    m_Worksheet = worksheet;
                    SetWorksheetAttributes();
                    return worksheet;
                }
            }
            m_Worksheet = (Worksheet)m_Workbook.ActiveSheet;
            SetWorksheetAttributes();
            return m_Worksheet;
        }

        /// <summary>
        /// Both counts must be set before the cursors, because Read compares the cursors against
        /// them.
        /// </summary>
        private void SetWorksheetAttributes()
        {
            m_RowCount = calculeNbLignes();
            m_RowIndex = 1;
            m_EndOfStream = false;
            m_ColumnCount = calculeNbColonnes();
            m_ColumnIndex = 1;
        }

        /// <summary>
        /// This is the last cell's row number in the sheet, not a count within the used range, so
        /// reading from row 1 also covers any blank rows above the data.
        /// </summary>
        private int calculeNbLignes()
        {
            return m_Worksheet.UsedRange.SpecialCells(XlCellType.xlCellTypeLastCell, Type.Missing).Row;
        }

        private int calculeNbColonnes()
        {
            return m_Worksheet.UsedRange.SpecialCells(XlCellType.xlCellTypeLastCell, Type.Missing).Column;
        }
    }

    
}
