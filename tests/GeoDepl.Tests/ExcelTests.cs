/*
 * Builds small .xlsx workbooks by hand in temporary files and checks what ExcelReader reads from
 * them. CreeClasseur writes each package part through Ajoute and turns each non-empty cell into
 * XML with Cellule. It returns the path of the workbook. The test reads that file, asserts on the
 * sheet names and DataTables, and deletes the file in a finally block.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using CMetier;
using Xunit;

namespace GeoDepl.Tests
{
    public class ExcelTests
    {
        /// <summary>
        /// Each entry is written and closed before the next one is created, because a ZipArchive in
        /// Create mode allows only one open entry stream at a time. Disposing the writer in the
        /// using block is what lets the following CreateEntry call succeed.
        /// </summary>
        private static void Ajoute(ZipArchive zip, string nom, string xml)
        {
            using (StreamWriter w = new StreamWriter(zip.CreateEntry(nom).Open()))
                w.Write("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + xml);
        }

        /// <summary>
        /// Picks one of three cell forms. "=43831" becomes a numeric cell with style 1 (the date
        /// style in styles.xml) holding 43831. "12.5" parses as an invariant-culture number and
        /// becomes a plain numeric cell. Anything else, such as "P1", becomes an inline string.
        /// </summary>
        private static string Cellule(string reference, string contenu)
        {
            return contenu.StartsWith("=") ? "<c r=\"" + reference + "\" s=\"1\"><v>" + contenu.Substring(1) + "</v></c>"
                : double.TryParse(contenu, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _)
                ? "<c r=\"" + reference + "\"><v>" + contenu + "</v></c>"
                : "<c r=\"" + reference + "\" t=\"inlineStr\"><is><t>" + contenu + "</t></is></c>";
        }

        // Classeur .xlsx fait à la main : une feuille par (nom, lignes) ; une ligne null est sautée, une cellule
        // null ou vide est absente, "=" devant un nombre lui donne le style date
        internal static string CreeClasseur(params (string nom, string[][] lignes)[] feuilles)
        {
            const string ns = " xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"";
            const string rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            string fichier = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            using (ZipArchive zip = ZipFile.Open(fichier, ZipArchiveMode.Create))
            {
                Ajoute(zip, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
                    + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
                    + "<Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                    + "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/></Types>");
                Ajoute(zip, "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                    + "<Relationship Id=\"rId1\" Type=\"" + rel + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                string sheets = "", rels = "";
                // Sheets are numbered from 1, and the same f serves as the sheetId, the
                // relationship id rIdf and the part name sheetf.xml, so each sheet entry and its
                // relationship agree.
                for (int f = 1; f <= feuilles.Length; f++)
                {
                    sheets += "<sheet name=\"" + feuilles[f - 1].nom + "\" sheetId=\"" + f + "\" r:id=\"rId" + f + "\"/>";
                    rels += "<Relationship Id=\"rId" + f + "\" Type=\"" + rel + "/worksheet\" Target=\"worksheets/sheet" + f + ".xml\"/>";
                    string lignes = "";
                    for (int l = 0; l < feuilles[f - 1].lignes.Length; l++)
                    {
                        string[] cellules = feuilles[f - 1].lignes[l];
                        if (cellules == null)
                            continue;
                        // The row number comes from the array index, not from a count of rows
                        // written, so a null entry leaves a gap. In Mesures the null third entry
                        // writes no row 3, and "P2" lands in row 4.
                        lignes += "<row r=\"" + (l + 1) + "\">";
                        for (int c = 0; c < cellules.Length; c++)
                            if (!string.IsNullOrEmpty(cellules[c]))
                                lignes += Cellule((char)('A' + c) + (l + 1).ToString(), cellules[c]);
                        lignes += "</row>";
                    }
                    Ajoute(zip, "xl/worksheets/sheet" + f + ".xml", "<worksheet" + ns + "><sheetData>" + lignes + "</sheetData></worksheet>");
                }
                Ajoute(zip, "xl/workbook.xml", "<workbook" + ns + " xmlns:r=\"" + rel + "\"><sheets>" + sheets + "</sheets></workbook>");
                Ajoute(zip, "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" + rels
                    + "<Relationship Id=\"rIdS\" Type=\"" + rel + "/styles\" Target=\"styles.xml\"/></Relationships>");
                // Index 0 is the default style, and index 1 uses built-in number format 14, a
                // short date. Cellule gives index 1 to every cell written with "=".
                Ajoute(zip, "xl/styles.xml", "<styleSheet" + ns + "><cellXfs count=\"2\"><xf numFmtId=\"0\"/><xf numFmtId=\"14\" applyNumberFormat=\"1\"/></cellXfs></styleSheet>");
            }
            return fichier;
        }

        [Fact]
        public void LitLesFeuillesEtLesCellules()
        {
            // Feuille "Mesures" (une date en B2, une ligne 3 vide), feuille "Notes" d'une cellule, feuille "Colonne" d'une colonne
            string fichier = CreeClasseur(("Mesures", new[] { new[] { "Point", "Date", "Altitude" }, new[] { "P1", "=43831", "12.5" }, null, new[] { "P2", null, "12.25" } }),
                ("Notes", new[] { new[] { "note" } }), ("Colonne", new[] { new[] { "a" }, new[] { "b" } }));
            try
            {
                ExcelReader lecteur = new ExcelReader();
                Assert.Equal(new[] { "Mesures", "Notes", "Colonne" }, lecteur.getNomsFeuilles(fichier));

                // The first line is not taken as column names. It comes back as row 0, so the four
                // rows counted are the header, P1, the gap and P2.
                DataTable dt = lecteur.getDataTableExcel(fichier, "Mesures");
                Assert.Equal(3, dt.Columns.Count);
                Assert.Equal(4, dt.Rows.Count);
                Assert.Equal(new object[] { "Point", "Date", "Altitude" }, dt.Rows[0].ItemArray);
                // The date-styled serial 43831 is expected back as 1 January 2020, and 12.5 as a
                // number, each turned into text with the current culture.
                Assert.Equal(new object[] { "P1", new DateTime(2020, 1, 1).ToString(), 12.5.ToString() }, dt.Rows[1].ItemArray);
                // The row absent from the file comes back as three empty strings, just as the
                // absent B4 cell below comes back as "".
                Assert.Equal(new object[] { "", "", "" }, dt.Rows[2].ItemArray);
                Assert.Equal(new object[] { "P2", "", 12.25.ToString() }, dt.Rows[3].ItemArray);

                // Une feuille d'une seule cellule ne donne aucune ligne, une seule colonne donne les siennes
                Assert.Empty(lecteur.getDataTableExcel(fichier, "Notes").Rows);
                Assert.Equal(2, lecteur.getDataTableExcel(fichier, "Colonne").Rows.Count);

                // Un fichier absent : rien n'est lu, et le tableur est refermé
                Assert.Null(lecteur.getDataTableExcel(fichier + ".absent", "Mesures"));
                // The field is private, so it is read through reflection, and GetField must find
                // it under exactly this name.
                Assert.Null(typeof(ExcelReader).GetField("m_Application", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lecteur));
            }
            finally
            {
                File.Delete(fichier);
            }
        }
    }
}
