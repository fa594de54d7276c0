/*
 * Prints or previews a report of charts and summary tables, one page per call to genererPrintPage,
 * drawing through a single DessinImpression object. Each selected point has up to five page slots:
 * slot 1 with two charts, chart slots 2 to 4 and a Recordon table in slot 5. Optional slots are
 * skipped when the point's analyses are not to be printed, and one global summary page, slot
 * nPageResumeGlobal, follows at the end. The current point, slot, running page count and apercu
 * counter live in fields, so one instance carries the state of one whole run from call to call.
 * Licence details read in the constructor decide whether a watermark is laid over each page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using ProtectionHLname;
using CDonnees;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data;
using CMetier;
using System.Windows.Forms.DataVisualization.Charting;
namespace CVue
{
    public class GestionPrintPage
    {
        /// <summary>
        /// Slot number of the global summary page. Slots 1 to 5 belong to each point, which is why
        /// page indices are computed as 5 per point plus the slot.
        /// </summary>
        public static readonly int nPageResumeGlobal = 6;

        private PrintPageEventArgs e;
        private bool onlyDates;
        /// <summary>
        /// Zero selects the branch that compares against PrinterSettings.ToPage. Any other value
        /// selects the branch that also counts finished passes: 1 becomes 2 after the first
        /// finished pass, and from 2 on a finished pass also closes the preview dialog.
        /// </summary>
        private int apercu;
        /// <summary>
        /// Exactly 1 selects the branches that draw the individual chart arguments and
        /// tableRecordon; any other count reads the per-point lists.
        /// </summary>
        private int nbPoints;
        /// <summary>
        /// 1-based index into pointsSelectionnes and into every per-point chart and table list.
        /// </summary>
        int numPoint;
        /// <summary>
        /// Current page slot of the current point, from 1 to nPageResumeGlobal. The single-point
        /// branch with apercu 0 treats 0 as its first call.
        /// </summary>
        int numPage;
        /// <summary>
        /// Counts the calls on this instance and is printed in each cartouche, so it runs across
        /// all points and includes repeated Recordon or summary pages.
        /// </summary>
        int numPageTotal = 0;
        DessinImpression dessin;
        private TraitementOptions options;
        private Font font;
        PrintDialog print;
        PrintPreviewDialog preview;
        /// <summary>
        /// Anchor points in multiples of DessinImpression.unite. posHaut and posBas are the top and
        /// bottom chart slots, ptHautGaucheTableaux is the top-left of summary tables, and the
        /// cartouche sits further down the page than the bottom chart slot. posHautPublicite is
        /// used on table pages and posMilieuPublicite on chart pages.
        /// </summary>
        private readonly DecimalPoint posHaut = new DecimalPoint(0.5 * DessinImpression.unite, 0.5 * DessinImpression.unite);
        private readonly DecimalPoint posBas = new DecimalPoint(0.5 * DessinImpression.unite, 14.0 * DessinImpression.unite);
        private readonly DecimalPoint ptHautGaucheTableaux = new DecimalPoint(0.5 * DessinImpression.unite, 1.6 * DessinImpression.unite);
        private readonly DecimalPoint ptHautGaucheCartouche = new DecimalPoint(0.5 * DessinImpression.unite, 26.3 * DessinImpression.unite);
        private readonly DecimalPoint posHautPublicite = new DecimalPoint(0.5 * DessinImpression.unite, 0.5 * DessinImpression.unite);
        private readonly DecimalPoint posMilieuPublicite = new DecimalPoint(0.5 * DessinImpression.unite, 12.8 * DessinImpression.unite);
        
        private bool exep;
        /// <summary>
        /// Return value of genererPrintPage: 0 while pages remain, 1 once this call has finished
        /// the run.
        /// </summary>
        int iPrint;

        /// <summary>
        /// Keeps the page state supplied by the caller, builds the drawing helper and fills it with
        /// serial number, company name and licence flags from CGlobalVar.GeodeplHl. preview and its
        /// Document must be non-null, since both are dereferenced at once.
        /// </summary>
        public GestionPrintPage(bool onlyDates, int apercu, int nbPoints, int numPoint, int numPage, Font font, TraitementOptions options, PrintDialog print, PrintPreviewDialog preview, bool isDeplEstime)
        {
            this.onlyDates = onlyDates;
            this.apercu = apercu;
            this.nbPoints = nbPoints;
            this.numPoint = numPoint;
            this.numPage = numPage;
            this.font = font;
            this.options = options;
            this.print = print;
            this.preview = preview;
            // The default printer resolution of the preview document is set to 600 by 600 before
            // any page is drawn.
            preview.Document.DefaultPageSettings.PrinterResolution.X = 600;
            preview.Document.DefaultPageSettings.PrinterResolution.Y = 600;
            float printMarginX = preview.Document.DefaultPageSettings.HardMarginX;
            float printMarginY = preview.Document.DefaultPageSettings.HardMarginY;

            int printMarginXInt = 16 - (int)printMarginX;
            int printMarginYInt = 16 - (int)printMarginY;
            if (printMarginYInt < 0)
            {
                printMarginYInt = 0;
            }


            // The helper is created once and reused for every page, so its state, such as the
            // Recordon page counter reset below, carries across calls.
            dessin = new DessinImpression(this.font, this.onlyDates, options, isDeplEstime);

            string sn = null;
            TYPE_LICENCE tl = default(TYPE_LICENCE);
            string idType = null;
            string featureInfo = null;

            // When key and feature information cannot be read, the serial shown on pages becomes
            // unknown and the licence type falls back to TRIAL_EVAL.
            if (!CGlobalVar.GeodeplHl.GetKeyAndFeatureInfo(out sn, out tl, out idType, out featureInfo))
            {
                sn = "unknown";
                tl = TYPE_LICENCE.TRIAL_EVAL;
            }

            string nomSoc = null;
            // The company name falls back to unknown in the same way; featureInfo is overwritten
            // by this second call.
            if (!CGlobalVar.GeodeplHl.GetNom(out nomSoc, out featureInfo))
            {
                nomSoc = "unknown";
            }
            dessin.NumSerie = sn;
            dessin.NomSociete = nomSoc;
            dessin.isUniversitaire = CGlobalVar.GeodeplHl.isUniversite;
            // Only TYPE_LICENCE.TRIAL sets isTrial and with it the evaluation watermark; any other
            // type, including the TRIAL_EVAL fallback, leaves it false.
            if (tl == TYPE_LICENCE.TRIAL)
                dessin.isTrial = true;
            else
                dessin.isTrial = false;

        }
        /// <summary>
        /// Draws one page and moves the state on to the next one, returning 1 when this page ends
        /// the run. With several points, charts and tables come from the lists indexed by numPoint
        /// - 1. With one point, they come from the individual chart arguments and tableRecordon.
        /// </summary>
        public int genererPrintPage(
                PrintPageEventArgs e,
                List<Chart> chartsDeplTps, List<Chart> chartsVitesse, List<Chart> chartsAsaoka, List<Chart> chartsValleLix,
                List<Chart> charts2ValleLix, List<Chart> chartsRecordon, List<Chart> chartsAlpha, List<Chart> chartsAlphaTous,
                List<double> tpsFiabiliteTous, List<object> tFinRecordonTous, List<double> valInterAsaokaTous,
                List<Dictionary<double, double>> degresRecordonTous,
                List<string> pointsSelectionnes,
                Chart graAltfTpsEtDeplfTps,
                Chart graVitessefTps, Chart graAsaoka, Chart graZoomAsaoka, Chart graValleLix, Chart gra2ValleLix,
                Chart graRecordon, Chart graAlpha,
                ComboBox cmbChoixPointDepl,
                Dictionary<double, double> dXYptsDegreRecordon, object tFinRecordon, double tpsFiabilite, double valInterAsaoka,
                DataTable tableRecordon, DataTable tableGlobal, List<DataTable> tablesRecordon
            )
        {
            // Incremented before anything is drawn, so the first page of a fresh instance carries
            // 1.
            numPageTotal++;
            this.e = e;
            // Reset on every call; only a call that finishes the run sets it to 1.
            iPrint = 0;
            try
            {
                // With apercu 0, optional slots are skipped first and the page is drawn. Only
                // afterwards is the next slot chosen, by comparing the page index with
                // PrinterSettings.ToPage.
                if (apercu == 0)
                {

                    if (nbPoints != 1)
                    {
                        string point = pointsSelectionnes[numPoint - 1];
                        bool impAsaoka = GeoDepl.traitement.isImprimeAsaoka(point);
                        bool impValleLix = GeoDepl.traitement.isImprimeValleLix(point);
                        bool impRecordon = GeoDepl.traitement.isImprimeRecordon(point);
                        bool impAlpha = GeoDepl.traitement.isImprimeAlpha(point) && GeoDepl.traitement.isCoucheRenseignee(point);
                        
                        // The skip rules run in order and cascade, so a point with nothing
                        // optional goes from slot 2 straight to nPageResumeGlobal. Slot 2 holds
                        // the Asaoka and Recordon charts and is skipped only when neither prints.
                        // Slot 3 needs ValleLix, slot 4 needs Alpha together with
                        // isCoucheRenseignee, and slot 5 needs Recordon.
                        if (numPage == 2 && !impAsaoka && !impRecordon) { numPage = 3; }
                        if (numPage == 3 && !impValleLix) { numPage = 4; }
                        if (numPage == 4 && !impAlpha) { numPage = 5; }
                        if (numPage == 5 && !impRecordon) { numPage = nPageResumeGlobal; }

                        // Reaching the summary slot while points remain closes the current point.
                        // The next point starts at slot 1 and the helper's Recordon page counter
                        // returns to 0, so only the last point reaches the summary page.
                        if (numPage == nPageResumeGlobal && numPoint < nbPoints)
                        {
                            numPoint++;
                            numPage = 1;
                            dessin.setNumPageRecordon(0);
                        }
                        // The summary page belongs to no single point, so its cartouche gets an
                        // empty point name.
                        if (numPage != nPageResumeGlobal)
                        {
                            dessin.dessineCartouche(e.Graphics, ptHautGaucheCartouche, pointsSelectionnes[numPoint - 1], numPageTotal);
                        }
                        else
                        {
                            dessin.dessineCartouche(e.Graphics, ptHautGaucheCartouche, "", numPageTotal);
                        }
                        switch (numPage)
                        {
                            case 1:
                                // Chart pages place the publicity block at a point between the top
                                // and bottom chart positions; slot 1 is never skipped.
                                dessin.dessinePublicite(e.Graphics, posMilieuPublicite);

                                dessin.dessineGraphique(e.Graphics, chartsDeplTps[numPoint - 1], posHaut, DessinImpression.Palette.BrightPastel);
                                dessin.dessineGraphique(e.Graphics, chartsVitesse[numPoint - 1], posBas, DessinImpression.Palette.BrightPastel);
                                break;
                            case 2:
                                dessin.dessinePublicite(e.Graphics, posMilieuPublicite);
                                if (impAsaoka)
                                {
                                    dessin.dessineGraphique(e.Graphics, chartsAsaoka[numPoint - 1], posHaut, DessinImpression.Palette.BrightPastel, true);
                                }
                                else
                                {
                                    // A missing analysis gets a placeholder labelled with its
                                    // name, so the two-slot layout stays the same.
                                    dessin.dessineRemplacementGraphique(e.Graphics, posHaut, "Asaoka");
                                }
                                if (impRecordon)
                                {
                                    dessin.dessineGraphique(e.Graphics, chartsRecordon[numPoint - 1], posBas);
                                }
                                else
                                {
                                    dessin.dessineRemplacementGraphique(e.Graphics, posBas, "Recordon");
                                }
                                break;
                            case 3:
                                dessin.dessinePublicite(e.Graphics, posMilieuPublicite);
                                dessin.dessineGraphique(e.Graphics, chartsValleLix[numPoint - 1], posHaut, DessinImpression.Palette.BrightPastel);
                                dessin.dessineGraphique(e.Graphics, charts2ValleLix[numPoint - 1], posBas, DessinImpression.Palette.BrightPastel, true);
                                break;
                            case 4:
                                dessin.dessinePublicite(e.Graphics, posMilieuPublicite);
                                dessin.dessineGraphique(e.Graphics, chartsAlpha[numPoint - 1], posHaut, DessinImpression.Palette.BrightPastel);
                                dessin.dessineGraphique(e.Graphics, chartsAlphaTous[numPoint - 1], posBas, DessinImpression.Palette.BrightPastel);
                                break;
                            case 5:
                                dessin.dessinePublicite(e.Graphics, posHautPublicite);
                                // Slot 5 fetches three Recordon values for the point and a date
                                // that is the point's minimum date plus t0 days. On a false return
                                // the decrement here and the increment below leave numPage at 5,
                                // so the next page redraws slot 5.
                                double t0 = GeoDepl.traitement.Recordont0finalPrimSecondMC(point);
                                double Dmax = GeoDepl.traitement.RecordonDfinalPrimSecondMC(point);
                                double CA = GeoDepl.traitement.CaRecordonPrimSecondMC(point);
                                bool reponse = true;
                                DateTime dateMinCopy = GeoDepl.traitement.getDateMin(point).AddDays(t0);
                                if (!dessin.dessineResumeRecordon(e.Graphics, ptHautGaucheTableaux, tablesRecordon[numPoint - 1], reponse, dateMinCopy, t0, Dmax, CA))
                                {
                                    numPage--;
                                }
                                break;
                            default:
                                dessin.dessinePublicite(e.Graphics, posHautPublicite);
                                // Same rule for the summary: false keeps numPage at
                                // nPageResumeGlobal for the next page.
                                if (!dessin.dessineResumeGlobal(e.Graphics, ptHautGaucheTableaux, tableGlobal))
                                {
                                    numPage--;
                                }
                                break;
                        }
                        // The test runs on the slot index, not on pages actually printed: slot s
                        // of point n counts as 5 × (n - 1) + s, so skipped slots still count. With
                        // numPoint 2 and numPage 3 the index is 8; a ToPage of 9 or more continues
                        // at slot 4, otherwise iPrint becomes 1.
                        if (print.PrinterSettings.ToPage > (nPageResumeGlobal - 1) * (numPoint - 1) + numPage)
                        {
                            e.HasMorePages = true;
                            numPage++;
                        }
                        else
                        {
                            iPrint = 1;
                        }
                    }
                    else
                    {
                        // The first call arrives with numPage 0. It starts at slot 1 and sets
                        // ToPage to 5 × nbPoints + 1, which is 6 here, the summary slot.
                        if (numPage == 0)
                        {
                            numPage = 1;
                            print.PrinterSettings.ToPage = ((nPageResumeGlobal - 1) * nbPoints) + 1;
                        }

                        string point = pointsSelectionnes[0];
                        bool impAsaoka = GeoDepl.traitement.isImprimeAsaoka(point);
                        bool impValleLix = GeoDepl.traitement.isImprimeValleLix(point);
                        bool impRecordon = GeoDepl.traitement.isImprimeRecordon(point);
                        bool impAlpha = GeoDepl.traitement.isImprimeAlpha(point) && GeoDepl.traitement.isCoucheRenseignee(point);

                        // The layout differs from the several-point one. Slot 2 shows Asaoka and
                        // its zoom, so it needs only Asaoka. Slot 4 shows the Recordon and Alpha
                        // charts, so it jumps to the summary only when both are missing, and slot
                        // 5 still needs Recordon.
                        if (numPage == 2 && !impAsaoka) { numPage = 3; }
                        if (numPage == 3 && !impValleLix) { numPage = 4; }
                        if (numPage == 4 && !impRecordon && !impAlpha) { numPage = nPageResumeGlobal; }
                        if (numPage == 5 && !impRecordon) { numPage = nPageResumeGlobal; }

                        if (numPage != nPageResumeGlobal)
                        {
                            dessin.dessineCartouche(e.Graphics, ptHautGaucheCartouche, pointsSelectionnes[numPoint - 1], numPageTotal);
                        }
                        else
                        {
                            dessin.dessineCartouche(e.Graphics, ptHautGaucheCartouche, "", numPageTotal);
                        }
                        switch (numPage)
                        {
                            case 1:
                                dessin.dessinePublicite(e.Graphics, posMilieuPublicite);
                                dessin.dessineGraphique(e.Graphics, graAltfTpsEtDeplfTps, posHaut, DessinImpression.Palette.BrightPastel);
                                dessin.dessineGraphique(e.Graphics, graVitessefTps, posBas, DessinImpression.Palette.BrightPastel);
                                break;
                            case 2:
                                dessin.dessinePublicite(e.Graphics, posMilieuPublicite);
                                dessin.dessineGraphique(e.Graphics, graAsaoka, posHaut, DessinImpression.Palette.BrightPastel, true);
                                dessin.dessineGraphique(e.Graphics, graZoomAsaoka, posBas, DessinImpression.Palette.BrightPastel, true);
                                break;
                            case 3:
                                dessin.dessinePublicite(e.Graphics, posMilieuPublicite);
                                dessin.dessineGraphique(e.Graphics, graValleLix, posHaut, DessinImpression.Palette.BrightPastel);
                                dessin.dessineGraphique(e.Graphics, gra2ValleLix, posBas, DessinImpression.Palette.BrightPastel, true);
                                break;
                            case 4:
                                dessin.dessinePublicite(e.Graphics, posMilieuPublicite);
                                // Each half of slot 4 falls back to its own placeholder, since the
                                // slot is kept when either analysis prints.
                                if (impRecordon)
                                {
                                    dessin.dessineGraphique(e.Graphics, graRecordon, posHaut);
                                }
                                else
                                {
                                    dessin.dessineRemplacementGraphique(e.Graphics, posHaut, "Recordon");
                                }
                                if (impAlpha)
                                {
                                    dessin.dessineGraphique(e.Graphics, graAlpha, posBas, DessinImpression.Palette.BrightPastel);
                                }
                                else
                                {
                                    dessin.dessineRemplacementGraphique(e.Graphics, posBas, "Alpha");
                                }
                                break;
                            case 5:
                                dessin.dessinePublicite(e.Graphics, posHautPublicite);
                                double t0 = GeoDepl.traitement.Recordont0finalPrimSecondMC(point);
                                double Dmax = GeoDepl.traitement.RecordonDfinalPrimSecondMC(point);
                                double CA = GeoDepl.traitement.CaRecordonPrimSecondMC(point);
                                bool reponse = true;
                                DateTime dateMinCopy = GeoDepl.traitement.getDateMin(point).AddDays(t0);
                                if (!dessin.dessineResumeRecordon(e.Graphics, ptHautGaucheTableaux, tableRecordon, reponse, dateMinCopy, t0, Dmax, CA))
                                {
                                    numPage--;
                                }
                                break;
                            default:
                                dessin.dessinePublicite(e.Graphics, posHautPublicite);
                                if (!dessin.dessineResumeGlobal(e.Graphics, ptHautGaucheTableaux, tableGlobal))
                                {
                                    numPage--;
                                }
                                break;
                        }
                        // With one point the slot number is the page index, so the run ends once
                        // numPage reaches ToPage, which the first call set to 6.
                        if (print.PrinterSettings.ToPage > numPage)
                        {
                            e.HasMorePages = true;
                            numPage++;
                        }
                        else
                        {
                            iPrint = 1;
                        }
                    }
                }
                else
                {
                    // With a nonzero apercu, each chart slot sets HasMorePages and advances
                    // numPage before drawing, so ToPage is never consulted; only the summary slot
                    // decides when the run ends.
                    if (nbPoints != 1)
                    {
                        string point = pointsSelectionnes[numPoint - 1];
                        bool impAsaoka = GeoDepl.traitement.isImprimeAsaoka(point);
                        bool impValleLix = GeoDepl.traitement.isImprimeValleLix(point);
                        bool impRecordon = GeoDepl.traitement.isImprimeRecordon(point);
                        bool impAlpha = GeoDepl.traitement.isImprimeAlpha(point) && GeoDepl.traitement.isCoucheRenseignee(point);
                        // These are the same cascading skip rules and point change as in the
                        // apercu 0 branch with several points.
                        if (numPage == 2 && !impAsaoka && !impRecordon) { numPage = 3; }
                        if (numPage == 3 && !impValleLix) { numPage = 4; }
                        if (numPage == 4 && !impAlpha) { numPage = 5; }
                        if (numPage == 5 && !impRecordon) { numPage = nPageResumeGlobal; }

                        if (numPage == nPageResumeGlobal && numPoint < nbPoints)
                        {
                            numPoint++;
                            numPage = 1;
                            dessin.setNumPageRecordon(0);
                        }
                        if (numPage != nPageResumeGlobal)
                        {
                            dessin.dessineCartouche(e.Graphics, ptHautGaucheCartouche, pointsSelectionnes[numPoint - 1], numPageTotal);
                        }
                        else
                        {
                            dessin.dessineCartouche(e.Graphics, ptHautGaucheCartouche, "", numPageTotal);
                        }
                        switch (numPage)
                        {
                            case 1:
                                e.HasMorePages = true;
                                numPage++;
                                dessin.dessinePublicite(e.Graphics, posMilieuPublicite);
                                dessin.dessineGraphique(e.Graphics, chartsDeplTps[numPoint - 1], posHaut, DessinImpression.Palette.BrightPastel);
                                dessin.dessineGraphique(e.Graphics, chartsVitesse[numPoint - 1], posBas, DessinImpression.Palette.BrightPastel);
                                break;
                            case 2:
                                e.HasMorePages = true;
                                numPage++;
                                dessin.dessinePublicite(e.Graphics, posMilieuPublicite);
                                if (impAsaoka)
                                {
                                    dessin.dessineGraphique(e.Graphics, chartsAsaoka[numPoint - 1], posHaut, DessinImpression.Palette.BrightPastel, true);
                                }
                                else
                                {
                                    dessin.dessineRemplacementGraphique(e.Graphics, posHaut, "Asaoka");
                                }
                                if (impRecordon)
                                {
                                    dessin.dessineGraphique(e.Graphics, chartsRecordon[numPoint - 1], posBas);
                                }
                                else
                                {
                                    dessin.dessineRemplacementGraphique(e.Graphics, posBas, "Recordon");
                                }
                                break;
                            case 3:
                                e.HasMorePages = true;
                                numPage++;
                                dessin.dessinePublicite(e.Graphics, posMilieuPublicite);
                                dessin.dessineGraphique(e.Graphics, chartsValleLix[numPoint - 1], posHaut, DessinImpression.Palette.BrightPastel);
                                dessin.dessineGraphique(e.Graphics, charts2ValleLix[numPoint - 1], posBas, DessinImpression.Palette.BrightPastel, true);
                                break;
                            case 4:
                                e.HasMorePages = true;
                                numPage++;
                                dessin.dessinePublicite(e.Graphics, posMilieuPublicite);
                                dessin.dessineGraphique(e.Graphics, chartsAlpha[numPoint - 1], posHaut, DessinImpression.Palette.BrightPastel);
                                dessin.dessineGraphique(e.Graphics, chartsAlphaTous[numPoint - 1], posBas, DessinImpression.Palette.BrightPastel);
                                break;
                            case 5:
                                // Slot 5 always asks for another page but advances only when the
                                // Recordon table returns true; on false the next page redraws slot
                                // 5.
                                e.HasMorePages = true;
                                dessin.dessinePublicite(e.Graphics, posHautPublicite);
                                double t0 = GeoDepl.traitement.Recordont0finalPrimSecondMC(point);
                                double Dmax = GeoDepl.traitement.RecordonDfinalPrimSecondMC(point);
                                double CA = GeoDepl.traitement.CaRecordonPrimSecondMC(point);
                                bool reponse = true;
                                DateTime dateMinCopy = GeoDepl.traitement.getDateMin(point).AddDays(t0);
                                if (dessin.dessineResumeRecordon(e.Graphics, ptHautGaucheTableaux, tablesRecordon[numPoint - 1], reponse, dateMinCopy, t0, Dmax, CA))
                                {
                                    numPage++;
                                }
                                break;
                            default:
                                dessin.dessinePublicite(e.Graphics, posHautPublicite);
                                // An unfinished summary asks for another page; a finished one sets
                                // iPrint to 1.
                                if (!dessin.dessineResumeGlobal(e.Graphics, ptHautGaucheTableaux, tableGlobal))
                                {
                                    e.HasMorePages = true;
                                }
                                else
                                {
                                    iPrint = 1;
                                }
                                // When no page follows, the job is cancelled. On the first such
                                // pass apercu goes from 1 to 2; on any later pass with apercu
                                // above 1 the preview dialog is closed as well.
                                if (!e.HasMorePages)
                                {
                                    if (apercu == 1)
                                    {
                                        e.Cancel = true;
                                        apercu++;
                                    }
                                    else if (apercu > 1)
                                    {
                                        e.Cancel = true;
                                        preview.Close();
                                    }
                                }
                                break;
                        }
                    }
                    else
                    {

                        string point = pointsSelectionnes[0];
                        bool impAsaoka = GeoDepl.traitement.isImprimeAsaoka(point);
                        bool impValleLix = GeoDepl.traitement.isImprimeValleLix(point);
                        bool impRecordon = GeoDepl.traitement.isImprimeRecordon(point);
                        bool impAlpha = GeoDepl.traitement.isImprimeAlpha(point) && GeoDepl.traitement.isCoucheRenseignee(point);

                        if (numPage == 2 && !impAsaoka) { numPage = 3; }
                        if (numPage == 3 && !impValleLix) { numPage = 4; }
                        // Merges the slot 4 and slot 5 rules of the apercu 0 single-point branch
                        // into one condition with the same outcome.
                        if ((numPage == 4 && (!impRecordon && !impAlpha)) || (numPage == 5 && !impRecordon)) { numPage = nPageResumeGlobal; }

                        if (numPage != nPageResumeGlobal)
                        {
                            dessin.dessineCartouche(e.Graphics, ptHautGaucheCartouche, pointsSelectionnes[numPoint - 1], numPageTotal);
                        }
                        else
                        {
                            dessin.dessineCartouche(e.Graphics, ptHautGaucheCartouche, "", numPageTotal);
                        }
                        switch (numPage)
                        {
                            case 1:
                                e.HasMorePages = true;
                                numPage++;
                                dessin.dessinePublicite(e.Graphics, posMilieuPublicite);
                                dessin.dessineGraphique(e.Graphics, graAltfTpsEtDeplfTps, posHaut, DessinImpression.Palette.BrightPastel);
                                dessin.dessineGraphique(e.Graphics, graVitessefTps, posBas, DessinImpression.Palette.BrightPastel);
                                break;
                            case 2:
                                e.HasMorePages = true;
                                numPage++;
                                dessin.dessinePublicite(e.Graphics, posMilieuPublicite);
                                dessin.dessineGraphique(e.Graphics, graAsaoka, posHaut, DessinImpression.Palette.BrightPastel, true);
                                dessin.dessineGraphique(e.Graphics, graZoomAsaoka, posBas, DessinImpression.Palette.BrightPastel, true);
                                break;
                            case 3:
                                e.HasMorePages = true;
                                numPage++;
                                dessin.dessinePublicite(e.Graphics, posMilieuPublicite);
                                dessin.dessineGraphique(e.Graphics, graValleLix, posHaut, DessinImpression.Palette.BrightPastel);
                                dessin.dessineGraphique(e.Graphics, gra2ValleLix, posBas, DessinImpression.Palette.BrightPastel, true);
                                break;
                            case 4:
                                e.HasMorePages = true;
                                numPage++;
                                dessin.dessinePublicite(e.Graphics, posMilieuPublicite);
                                if (impRecordon)
                                {
                                    dessin.dessineGraphique(e.Graphics, graRecordon, posHaut);
                                }
                                else
                                {
                                    dessin.dessineRemplacementGraphique(e.Graphics, posHaut, "Recordon");
                                }
                                if (impAlpha)
                                {
                                    dessin.dessineGraphique(e.Graphics, graAlpha, posBas, DessinImpression.Palette.BrightPastel);
                                }
                                else
                                {
                                    dessin.dessineRemplacementGraphique(e.Graphics, posBas, "Alpha");
                                }
                                break;
                            case 5:
                                e.HasMorePages = true;
                                dessin.dessinePublicite(e.Graphics, posHautPublicite);
                                double t0 = GeoDepl.traitement.Recordont0finalPrimSecondMC(point);
                                double Dmax = GeoDepl.traitement.RecordonDfinalPrimSecondMC(point);
                                double CA = GeoDepl.traitement.CaRecordonPrimSecondMC(point);
                                bool reponse = true;
                                DateTime dateMinCopy = GeoDepl.traitement.getDateMin(point).AddDays(t0);
                                if (dessin.dessineResumeRecordon(e.Graphics, ptHautGaucheTableaux, tableRecordon, reponse, dateMinCopy, t0, Dmax, CA))
                                {
                                    numPage++;
                                }
                                break;
                            default:
                                dessin.dessinePublicite(e.Graphics, posHautPublicite);
                                if (!dessin.dessineResumeGlobal(e.Graphics, ptHautGaucheTableaux, tableGlobal))
                                {
                                    e.HasMorePages = true;
                                }
                                else
                                {
                                    iPrint = 1;
                                }
                                // Same end-of-run handling as with several points: cancel and
                                // count when apercu is 1, cancel and close the preview when it is
                                // above 1.
                                if (apercu == 1 && !e.HasMorePages)
                                {
                                    e.Cancel = true;
                                    apercu++;
                                }
                                else if (apercu > 1 && !e.HasMorePages)
                                {
                                    e.Cancel = true;
                                    preview.Close();
                                }
                                break;
                        }
                    }
                }

                // The watermark is drawn last because the translation and rotation change the
                // Graphics transform for everything drawn after them. The text is centred on the
                // point 10.5, 14.85 units and turned 45 degrees. It uses a 55-point bold face of
                // the caller's font family and a brush with alpha 190 of 255.
                if (dessin.isTrial)
                {
                    Font VersionEvaluation = new Font(font.FontFamily, 55, FontStyle.Bold);
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                        
                    Brush brush = new SolidBrush(Color.FromArgb(190, 180, 180, 255));
                    e.Graphics.TranslateTransform(10.5F * DessinImpression.unite, 14.85F * DessinImpression.unite);
                    e.Graphics.RotateTransform(45);
                    e.Graphics.DrawString("VERSION EVALUATION", VersionEvaluation, brush, new PointF(0, 0), format);
                }
                else if (dessin.isUniversitaire)
                {
                    Font licenceUniversitaire = new Font(font.FontFamily, 55, FontStyle.Bold);
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;

                    Brush brush = new SolidBrush(Color.FromArgb(190, 180, 180, 255));
                    e.Graphics.TranslateTransform(10.5F * DessinImpression.unite, 14.85F * DessinImpression.unite);
                    e.Graphics.RotateTransform(45);
                    e.Graphics.DrawString("LICENCE UNIVERSITAIRE", licenceUniversitaire, brush, new PointF(0, 0), format);

                }
            }
            catch (Exception exc)
            {
                // Any exception raised while building the page is written to the console and,
                // while exep is false, reported in a message box. The message says a point lacks
                // values for the final output and should get more measurements or be left out of
                // printing.
                if (!exep)
                {
                    Console.WriteLine("Exception signalée à l'utilisateur :\n" + exc);
                    MessageBox.Show("Attention !\n" +
                        "Un des points de repère que vous cherchez à imprimer manque de valeurs pour apparaître dans le rendu final.\n" +
                        " Il est donc conseillé de lui rajouter des valeurs de mesure supplémentaires, ou de le retirer de l'impression", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }
            }
            // Returns 1 only when this call finished the run; after an exception the value is
            // whatever iPrint held when it was thrown.
            return iPrint;
        }
    }
}
