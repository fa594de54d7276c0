/*
 * Lets the user choose the image used as the default logo and saves its path. The constructor
 * shows the path already held by GeoDepl.traitement, and every change of txtLogo reloads the
 * preview; since the box is disabled, the browse button is the user's only way to change it.
 * Valider stores the path in memory and then in a file under GeoDepl.cheminEnregistrement, while
 * Annuler disposes the form without saving.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace CVue
{
    public partial class FormChoixLogoParDefaut : Form
    {
        public FormChoixLogoParDefaut()
        {
            InitializeComponent();

            verifieCheminExistant();

        }

        /// <summary>
        /// Setting txtLogo.Text here fires txtLogo_TextChanged, so a stored logo appears in the
        /// preview at once.
        /// </summary>
        private void verifieCheminExistant()
        {
            try
            {
                txtLogo.Text = GeoDepl.traitement.getCheminLogoCartouche();
            }
            catch (DirectoryNotFoundException dnfe)
            {
                // When the save folder does not exist yet, the box is left empty and the form
                // still opens.
                Console.WriteLine("Exception normale si première sauvegarde du logo par défaut, déjà signalée à l'utilisateur :\n" + dnfe);
            }
        }

        private void btnParcourir_Click(object sender, EventArgs e)
        {
            Stream monFichierLogo;
            OpenFileDialog open = new OpenFileDialog();

            // Filtre de l'explorateur de fichier
            open.Multiselect = false; // on ne peut selectionner qu'un seul fichier	le Filter sert à filtrer les fichiers ainsi que les types de fichier à afficher 
            open.Multiselect = false;
            open.Filter = "Fichiers bitmap (*.bmp; *.dib)|*.bmp;*.dib|" +
                "JPEG (*.jpg; *.jpeg; *.jpe; *.jfif)|*.jpg;*.jpeg;*.jpe;*.jfif|" +
                "GIF (*.gif)|*.gif|TIFF (*.tif; *.tiff)|*.tif;*.tiff|" +
                "PNG (*.png)|*.png|ICO (*.ico)|*.ico|Tous les fichiers images|*.bmp;*.dib;*.jpg;*.jpeg;*.jpe;*.jfif;*.gif;*.tif;*.tiff;*.png;*.ico";
            // Index 7 is the last entry of Filter, "Tous les fichiers images", so all seven image
            // kinds are listed at first.
            open.FilterIndex = 7; //permet de donner un index de 1 à N (nombre de filtres précisés dans Filter) auquel cas le n°index filtre premier est appliqué par défaut
            open.RestoreDirectory = true;//permet de revenir au dossier de chargement lors de son ouverture

            try
            {
                if (open.ShowDialog() == DialogResult.OK)
                {
                    // Opening the stream only checks that the file can be read; it is closed right
                    // after the path is copied, and the image itself is loaded by the preview.
                    if ((monFichierLogo = open.OpenFile()) != null)
                    {
                        txtLogo.Text = open.FileName;
                        monFichierLogo.Close();
                    }
                }
            }
            catch (IOException ioe)
            {
                Console.WriteLine("Cette exception est normale si le fichier est déjà ouvert dans une autre application :\n" + ioe +
                    "\nCette exception est normale si le fichier est déjà ouvert dans une autre application !");
                // The path in the box is left unchanged when the chosen file cannot be opened.
                MessageBox.Show(this, "Impossible de lire le fichier : il est déjà ouvert dans une autre application",
                    "Lecture impossible", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        private void txtLogo_TextChanged(object sender, EventArgs e)
        {
            // ImageLocation makes the PictureBox load the file from this path; StretchImage fits
            // any image into the 210 by 60 preview.
            ptbApercu.ImageLocation = txtLogo.Text;

            ptbApercu.SizeMode = PictureBoxSizeMode.StretchImage;
        }

        private void btnAnnuler_Click(object sender, EventArgs e)
        {
            // Dispose closes the form without calling enregistreCheminLogo, so nothing is stored.
            // Closed before being disposed: under Mono, a dialog disposed while shown leaves the
            // window that opened it disabled.
            Close();
            Dispose();
        }

        private void btnValider_Click(object sender, EventArgs e)
        {
            enregistreCheminLogo();

            Close();
            Dispose();
        }

        private void enregistreCheminLogo()
        {
            string cheminLogo = txtLogo.Text;

            // The in-memory path is set before the file is written, so it stays changed even if
            // the write below throws.
            GeoDepl.traitement.setCheminLogoCartouche(cheminLogo);

            try
            {
                //Enregistre le chemin du logo dans le fichier, puis ferme le fichier
                System.IO.StreamWriter sw = new System.IO.StreamWriter(GeoDepl.cheminEnregistrement + GeoDepl.nomFichier);
                // The file is overwritten with a single line holding the path; the file path is a
                // plain concatenation, so cheminEnregistrement has to end with a separator for the
                // file to land inside that folder.
                sw.WriteLine("{0}", cheminLogo);
                sw.Close();
            }
            catch (DirectoryNotFoundException dnfe)
            {
                // Only a missing folder is retried: the folder is created and the write done once
                // more, and any error on that second attempt goes up to the caller.
                System.Console.WriteLine("Exception normale si première sauvegarde du logo par défaut, déjà signalée à l'utilisateur :\n" + dnfe);

                //Création du dossier de sauvegarde s'il n'existait pas déjà
                System.IO.Directory.CreateDirectory(GeoDepl.cheminEnregistrement);

                //Etant certains que le chemin existe maintenant, on essaye d'y sauvegarder le fichier
                System.IO.StreamWriter sw = new System.IO.StreamWriter(GeoDepl.cheminEnregistrement + GeoDepl.nomFichier);
                sw.WriteLine("{0}", cheminLogo);
                sw.Close();
            }
        }

    }
}
