/*
 * Checks that the main window opens with its tab pages and menu tree in a fixed order, and that
 * each secondary dialog can be built and disposed without failing to load its resources. Both
 * tests sit in the "GUI" collection, which runs them one at a time because they open real windows.
 */
using System.Linq;
using System.Windows.Forms;
using CVue;
using Xunit;

namespace GeoDepl.Tests
{
    /// <summary>
    /// Tests qui ouvrent des fenêtres : un seul fil à la fois (il faut un affichage : DISPLAY).
    /// </summary>
    [CollectionDefinition("GUI", DisableParallelization = true)]
    public class CollectionGui { }

    [Collection("GUI")]
    public class GeoDeplFenetreTests
    {
        /// <summary>
        /// Returns the labels of a menu level in order, so whole menus can be compared with one
        /// array.
        /// </summary>
        private static string[] Textes(ToolStripItemCollection items)
        {
            // Separators are dropped, so the expected arrays list only labelled entries and adding
            // a separator to a menu does not break them.
            return items.Cast<ToolStripItem>().Where(i => !(i is ToolStripSeparator)).Select(i => i.Text).ToArray();
        }

        [Fact]
        public void FenetrePrincipaleAvecSesOngletsEtMenus()
        {
            using (var fenetre = Fenetre.Ouvrir())
            {
                // Opening the main window must leave the static traitement set, since the other
                // window tests read it right after Fenetre.Ouvrir.
                Assert.NotNull(CVue.GeoDepl.traitement);

                var onglets = (TabControl)fenetre.Controls.Find("tabEnsemble", true).Single();
                Assert.Equal(new[] { "Données", "Déplacement", "Asaoka", "ValleLix", "Recordon", "Alpha", "Résumé de Recordon", "Résumé global" },
                    onglets.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());

                var menu = (MenuStrip)fenetre.Controls.Find("menuStrip1", true).Single();
                Assert.Equal(new[] { "Fichier", "Options", "Cartouche", "?" }, Textes(menu.Items));
                var fichier = (ToolStripMenuItem)menu.Items[0];
                Assert.Equal(new[] { "Nouveau", "Ouvrir", "Importer depuis Excel", "Enregistrer", "Enregistrer sous...", "Imprimer", "Quitter" },
                    Textes(fichier.DropDownItems));
                var importer = (ToolStripMenuItem)fichier.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Importer depuis Excel");
                Assert.Equal(new[] { "Nouveau", "Ajouter" }, Textes(importer.DropDownItems));
                // menu.Items[3] indexes the raw collection, separators included, whereas Textes
                // skips them; it reaches the "?" menu only while no separator comes before it.
                var aide = (ToolStripMenuItem)menu.Items[3];
                Assert.Equal(new[] { "A propos de ...", "Vérifier les mises à jour ..." }, Textes(aide.DropDownItems));
            }
        }

        /// <summary>
        /// Chaque fenêtre lit ses ressources (icône, textes) par ComponentResourceManager : il faut
        /// qu'elle les trouve sous son nom.
        /// </summary>
        [Fact]
        public void LesDialoguesTrouventLeursRessources()
        {
            // These dialogs are built without opening the main window, so the static traitement
            // gets a fresh instance first.
            CVue.GeoDepl.traitement = new CMetier.TraitementDonnees();
            using (var logo = new FormChoixLogoParDefaut())
            {
                Assert.Contains("logo", logo.Controls.Find("txtInformations", true).Single().Text);
            }
            // Building then disposing each dialog is the whole check: any exception from reading
            // its resources fails the test.
            using (new OptionsDonnees()) { }
            using (new FormCartouche()) { }
            using (new FormOptionsImpression()) { }
            using (new FormAproposDe()) { }
        }
    }
}
