using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using CMetier;
using Xunit;

namespace GeoDepl.Tests
{
    public class ExcelTests
    {
        private static void Ajoute(ZipArchive zip, string nom, string xml)
        {
            using (StreamWriter w = new StreamWriter(zip.CreateEntry(nom).Open()))
                w.Write("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + xml);
        }

        private static string Cellule(string reference, string contenu)
        {
            return contenu.StartsWith("=") ? "<c r=\"" + reference + "\" s=\"1\"><v>" + contenu.Substring(1) + "</v></c>"
                : double.TryParse(contenu, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _)
                ? "<c r=\"" + reference + "\"><v>" + contenu + "</v></c>"
                : "<c r=\"" + reference + "\" t=\"inlineStr\"><is><t>" + contenu + "</t></is></c>";
        }

        // Classeur minimal : feuille "Mesures" (une date en B2, "=" marque le style date) et feuille "Notes" d'une cellule
        private static string CreeClasseur()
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
                Ajoute(zip, "xl/workbook.xml", "<workbook" + ns + " xmlns:r=\"" + rel + "\"><sheets>"
                    + "<sheet name=\"Mesures\" sheetId=\"1\" r:id=\"rId1\"/><sheet name=\"Notes\" sheetId=\"2\" r:id=\"rId2\"/></sheets></workbook>");
                Ajoute(zip, "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                    + "<Relationship Id=\"rId1\" Type=\"" + rel + "/worksheet\" Target=\"worksheets/sheet1.xml\"/>"
                    + "<Relationship Id=\"rId2\" Type=\"" + rel + "/worksheet\" Target=\"worksheets/sheet2.xml\"/>"
                    + "<Relationship Id=\"rId3\" Type=\"" + rel + "/styles\" Target=\"styles.xml\"/></Relationships>");
                Ajoute(zip, "xl/styles.xml", "<styleSheet" + ns + "><cellXfs count=\"2\"><xf numFmtId=\"0\"/><xf numFmtId=\"14\" applyNumberFormat=\"1\"/></cellXfs></styleSheet>");
                Ajoute(zip, "xl/worksheets/sheet1.xml", "<worksheet" + ns + "><sheetData>"
                    + "<row r=\"1\">" + Cellule("A1", "Point") + Cellule("B1", "Date") + Cellule("C1", "Altitude") + "</row>"
                    + "<row r=\"2\">" + Cellule("A2", "P1") + Cellule("B2", "=43831") + Cellule("C2", "12.5") + "</row>"
                    + "<row r=\"4\">" + Cellule("A4", "P2") + Cellule("C4", "12.25") + "</row></sheetData></worksheet>");
                Ajoute(zip, "xl/worksheets/sheet2.xml", "<worksheet" + ns + "><sheetData><row r=\"1\">" + Cellule("A1", "note") + "</row></sheetData></worksheet>");
            }
            return fichier;
        }

        [Fact]
        public void LitLesFeuillesEtLesCellules()
        {
            string fichier = CreeClasseur();
            try
            {
                ExcelReader lecteur = new ExcelReader();
                Assert.Equal(new[] { "Mesures", "Notes" }, lecteur.getNomsFeuilles(fichier));

                DataTable dt = lecteur.getDataTableExcel(fichier, "Mesures");
                Assert.Equal(3, dt.Columns.Count);
                Assert.Equal(4, dt.Rows.Count);
                Assert.Equal(new object[] { "Point", "Date", "Altitude" }, dt.Rows[0].ItemArray);
                Assert.Equal(new object[] { "P1", new DateTime(2020, 1, 1).ToString(), 12.5.ToString() }, dt.Rows[1].ItemArray);
                Assert.Equal(new object[] { "", "", "" }, dt.Rows[2].ItemArray);
                Assert.Equal(new object[] { "P2", "", 12.25.ToString() }, dt.Rows[3].ItemArray);

                // Une feuille d'une seule ligne ne donne aucune ligne
                Assert.Empty(lecteur.getDataTableExcel(fichier, "Notes").Rows);
            }
            finally
            {
                File.Delete(fichier);
            }
        }
    }
}
