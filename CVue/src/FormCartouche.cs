/*
 * Edits the title block (cartouche) of a drawing through a modal-style form whose text boxes are
 * filled from the static traitement getters when it opens. The logo path is then replaced by the
 * one read from the save file, if that file can be read. Any change to that path, at load or
 * through the file picker, refreshes the preview picture box. On Valider, the three comment lines
 * are joined into one string and all entries are passed to traitement.remplirCartouche, then the
 * form disposes itself; Annuler disposes it without sending anything.
 */
using System;
using System.IO;
using System.Windows.Forms;
using static CVue.GeoDepl;

namespace CVue
{
    /// <summary>
    /// Description résumée de FormCartouche.
    /// </summary>
    public class FormCartouche : Form
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components=null;
        /// <summary>
        /// Designer-created controls; every one is built and placed in InitializeComponent, so none
        /// may be used before the constructor has called it.
        /// </summary>
        private System.Windows.Forms.Label lblTitre;
        private System.Windows.Forms.Label lblReference;
        private System.Windows.Forms.Label lblSignature;
        private System.Windows.Forms.Label lblTypeFigure;
        private System.Windows.Forms.Label lblNumFigure;
        private System.Windows.Forms.Label lblCommentaires;
        private System.Windows.Forms.Label lblLogo;
        private System.Windows.Forms.TextBox txtTitre;
        private System.Windows.Forms.TextBox txtSignature;
        private System.Windows.Forms.TextBox txtReference;
        private System.Windows.Forms.TextBox txtNumFigure;
        private System.Windows.Forms.TextBox txtTypeFigure;
        /// <summary>
        /// Hidden and disabled, so the user never types here; it only holds the logo path, and its
        /// TextChanged handler drives the preview.
        /// </summary>
        private System.Windows.Forms.TextBox txtLogo;
        private System.Windows.Forms.TextBox txtCommentaires1;
        private System.Windows.Forms.TextBox txtCommentaires2;
        private System.Windows.Forms.TextBox txtCommentaires3;
        private System.Windows.Forms.Button btnParcourir;
        private System.Windows.Forms.Button btnValider;
        private System.Windows.Forms.Button btnAnnuler;
        /// <summary>
        /// Hidden like the logo label, box and browse button, so the preview is loaded but not
        /// shown.
        /// </summary>
        private System.Windows.Forms.PictureBox ptbApercu;



        #region constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public FormCartouche()
        {
            //
            // Requis pour le support du Concepteur Windows Forms
            //
            this.InitializeComponent();
            // Affectation a Nouveau
            this.txtTitre.Text=traitement.getTitreCartouche();
            // Fields not set here keep their designer defaults until these getters overwrite them,
            // for example "Sans titre" for the title.
            this.txtReference.Text=traitement.getReferenceCartouche();
            this.txtSignature.Text=traitement.getSignatureCartouche();
            this.txtTypeFigure.Text=traitement.getTypeFigureCartouche();
            this.txtNumFigure.Text=traitement.getNumFigureCartouche();
            this.txtLogo.Text=traitement.getCheminLogoCartouche();
            // The getter is called once per line and indexed 0 to 2, so it must return at least
            // three entries or an IndexOutOfRangeException ends construction.
            this.txtCommentaires1.Text=traitement.getCommentairesCartouche()[0];
            this.txtCommentaires2.Text=traitement.getCommentairesCartouche()[1];
            this.txtCommentaires3.Text=traitement.getCommentairesCartouche()[2];
            // Runs last so that a saved logo path overrides the one from traitement.
            verifieCheminLogoExistant();
        }

        /// <summary>
        /// Méthode pour récupérer et afficher le chemin du logo s'il existe déjà dans le fichier de sauvegarde.
        /// </summary>
        private void verifieCheminLogoExistant() {
            try {
                // The path is plain concatenation of the two shared values with no separator
                // added, so cheminEnregistrement must already end with one.
                String texte=File.ReadAllText(cheminEnregistrement+nomFichier).TrimEnd('\r', '\n');
                // Setting the text raises TextChanged, which loads the preview from the file's line
                // (without its line break) used as a path.
                this.txtLogo.Text=texte;
            }
            catch(IOException e) {
                //Le DirectoryNotFoundException ou FileNotFoundException est normal mais il faut informer défaut image par défaut.
                Console.WriteLine("Exception normale si première sauvegarde du logo par défaut, déjà signalée à l'utilisateur :\n"+e);
            }
        }
        #endregion


        #region événements

        /// <summary>
        /// Méthode pour détecter l'appui sur la touche entrée et simuler la touche de tabulation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCommentaires1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so Shift+Enter or Ctrl+Enter does not match and is not
            // redirected.
            if (e.KeyData.Equals(Keys.Return)) {
                // Turning Enter into Tab moves focus to the next comment line by tab order (6,
                // then 7, then 8); the third line has no such handler.
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// Méthode pour détecter l'appui sur la touche entrée et simuler la touche de tabulation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCommentaires2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData.Equals(Keys.Return)) {
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// Méthode pour envoyer les informations saisies dans les zones de texte au traitement.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnValider_Click(object sender, EventArgs e)
        {
            // Joins with CRLF even when lines are empty, so "a", "" and "c" become "a\r\n\r\nc"
            // and always contain exactly two separators.
            string commentaires=this.txtCommentaires1.Text+"\r\n"+this.txtCommentaires2.Text+"\r\n"+this.txtCommentaires3.Text;
            traitement.remplirCartouche(this.txtTitre.Text, this.txtReference.Text, this.txtSignature.Text, this.txtTypeFigure.Text, this.txtNumFigure.Text, commentaires, this.txtLogo.Text);
            // Disposing closes the form, so nothing on it may be used after this call.
            // Closed before being disposed: under Mono, a dialog disposed while shown leaves the
            // window that opened it disabled.
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Méthode pour quitter le panel d'option.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAnnuler_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Méthode pour parcourir le répertoire de l'utilisateur et en extraire le chemin vers l'image voulue.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnParcourir_Click(object sender, EventArgs e)
        {
            Stream fichierStream;
            OpenFileDialog openFileDialog=new OpenFileDialog();
            openFileDialog.Multiselect=false;
            openFileDialog.Filter="Fichiers bitmap (*.bmp; *.dib)|*.bmp;*.dib|JPEG (*.jpg; *.jpeg; *.jpe; *.jfif)|*.jpg;*.jpeg;*.jpe;*.jfif|GIF (*.gif)|*.gif|TIFF (*.tif; *.tiff)|*.tif;*.tiff|PNG (*.png)|*.png|ICO (*.ico)|*.ico|Tous les fichiers images|*.bmp;*.dib;*.jpg;*.jpeg;*.jpe;*.jfif;*.gif;*.tif;*.tiff;*.png;*.ico";
            // FilterIndex is 1-based, so 7 preselects the seventh pair, "Tous les fichiers
            // images".
            openFileDialog.FilterIndex=7;
            openFileDialog.RestoreDirectory=true;
            try {
                if (openFileDialog.ShowDialog() == DialogResult.OK) {
                    // The file is opened only to prove it can be read; the stream is closed at
                    // once and only the path is kept.
                    if((fichierStream=openFileDialog.OpenFile()) != null) {
                        // The new path raises TextChanged, which updates the preview.
                        this.txtLogo.Text=openFileDialog.FileName;
                        fichierStream.Close();
                    }
                }
            }
            catch(IOException e2) {
                // Only IOException is handled, as when another program holds the file; other
                // exceptions are not caught here.
                Console.WriteLine("Cette exception est normale si le fichier est déjà ouvert dans une autre application :\n"+e2+"\nCette exception est normale si le fichier est déjà ouvert dans une autre application !");
                MessageBox.Show(this, "Impossible de lire le fichier : il est déjà ouvert dans une autre application", "Lecture impossible", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Méthode pour mettre à jour l'aperçu de l'image dès que l'utilisateur change de logo ou d'image.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtLogo_TextChanged(object sender, System.EventArgs e)
        {
            // Uses whatever the text box holds, including the raw content of the save file.
            ptbApercu.ImageLocation=this.txtLogo.Text;
            // Stretching fills the 210 by 60 box whatever the image's own proportions.
            ptbApercu.SizeMode=PictureBoxSizeMode.StretchImage;
        }
        #endregion

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are released here; the controls are freed by base.Dispose
            // through the form's Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Méthode générée par le concepteur
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCartouche));
            this.lblTitre = new System.Windows.Forms.Label();
            this.lblReference = new System.Windows.Forms.Label();
            this.lblSignature = new System.Windows.Forms.Label();
            this.lblTypeFigure = new System.Windows.Forms.Label();
            this.lblNumFigure = new System.Windows.Forms.Label();
            this.lblCommentaires = new System.Windows.Forms.Label();
            this.lblLogo = new System.Windows.Forms.Label();
            this.txtTitre = new System.Windows.Forms.TextBox();
            this.txtSignature = new System.Windows.Forms.TextBox();
            this.txtReference = new System.Windows.Forms.TextBox();
            this.txtNumFigure = new System.Windows.Forms.TextBox();
            this.txtTypeFigure = new System.Windows.Forms.TextBox();
            this.txtLogo = new System.Windows.Forms.TextBox();
            this.txtCommentaires1 = new System.Windows.Forms.TextBox();
            this.txtCommentaires2 = new System.Windows.Forms.TextBox();
            this.txtCommentaires3 = new System.Windows.Forms.TextBox();
            this.btnParcourir = new System.Windows.Forms.Button();
            this.btnValider = new System.Windows.Forms.Button();
            this.btnAnnuler = new System.Windows.Forms.Button();
            this.ptbApercu = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ptbApercu)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitre
            // 
            this.lblTitre.AutoSize = true;
            this.lblTitre.Location = new System.Drawing.Point(24, 27);
            this.lblTitre.Name = "lblTitre";
            this.lblTitre.Size = new System.Drawing.Size(28, 13);
            this.lblTitre.TabIndex = 0;
            this.lblTitre.Text = "Titre";
            // 
            // lblReference
            // 
            this.lblReference.AutoSize = true;
            this.lblReference.Location = new System.Drawing.Point(24, 71);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(57, 13);
            this.lblReference.TabIndex = 1;
            this.lblReference.Text = "Référence";
            // 
            // lblSignature
            // 
            this.lblSignature.AutoSize = true;
            this.lblSignature.Location = new System.Drawing.Point(351, 71);
            this.lblSignature.Name = "lblSignature";
            this.lblSignature.Size = new System.Drawing.Size(52, 13);
            this.lblSignature.TabIndex = 2;
            this.lblSignature.Text = "Signature";
            // 
            // lblTypeFigure
            // 
            this.lblTypeFigure.AutoSize = true;
            this.lblTypeFigure.Location = new System.Drawing.Point(24, 111);
            this.lblTypeFigure.Name = "lblTypeFigure";
            this.lblTypeFigure.Size = new System.Drawing.Size(75, 13);
            this.lblTypeFigure.TabIndex = 3;
            this.lblTypeFigure.Text = "Type de figure";
            // 
            // lblNumFigure
            // 
            this.lblNumFigure.AutoSize = true;
            this.lblNumFigure.Location = new System.Drawing.Point(351, 111);
            this.lblNumFigure.Name = "lblNumFigure";
            this.lblNumFigure.Size = new System.Drawing.Size(88, 13);
            this.lblNumFigure.TabIndex = 4;
            this.lblNumFigure.Text = "Numéro de figure";
            // 
            // lblCommentaires
            // 
            this.lblCommentaires.AutoSize = true;
            this.lblCommentaires.Location = new System.Drawing.Point(26, 170);
            this.lblCommentaires.Name = "lblCommentaires";
            this.lblCommentaires.Size = new System.Drawing.Size(73, 13);
            this.lblCommentaires.TabIndex = 5;
            this.lblCommentaires.Text = "Commentaires";
            // 
            // lblLogo
            // 
            this.lblLogo.AutoSize = true;
            this.lblLogo.Location = new System.Drawing.Point(12, 414);
            this.lblLogo.Name = "lblLogo";
            this.lblLogo.Size = new System.Drawing.Size(31, 13);
            this.lblLogo.TabIndex = 6;
            this.lblLogo.Text = "Logo";
            this.lblLogo.Visible = false;
            // 
            // txtTitre
            // 
            this.txtTitre.Location = new System.Drawing.Point(143, 24);
            this.txtTitre.MaxLength = 68;
            this.txtTitre.Name = "txtTitre";
            this.txtTitre.Size = new System.Drawing.Size(246, 20);
            this.txtTitre.TabIndex = 1;
            this.txtTitre.Text = "Sans titre";
            // 
            // txtSignature
            // 
            this.txtSignature.Location = new System.Drawing.Point(455, 68);
            this.txtSignature.MaxLength = 4;
            this.txtSignature.Name = "txtSignature";
            this.txtSignature.Size = new System.Drawing.Size(43, 20);
            this.txtSignature.TabIndex = 3;
            // 
            // txtReference
            // 
            this.txtReference.Location = new System.Drawing.Point(143, 68);
            this.txtReference.MaxLength = 15;
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(116, 20);
            this.txtReference.TabIndex = 2;
            // 
            // txtNumFigure
            // 
            this.txtNumFigure.Location = new System.Drawing.Point(455, 108);
            this.txtNumFigure.Name = "txtNumFigure";
            this.txtNumFigure.Size = new System.Drawing.Size(100, 20);
            this.txtNumFigure.TabIndex = 5;
            // 
            // txtTypeFigure
            // 
            this.txtTypeFigure.Location = new System.Drawing.Point(143, 108);
            this.txtTypeFigure.Name = "txtTypeFigure";
            this.txtTypeFigure.Size = new System.Drawing.Size(116, 20);
            this.txtTypeFigure.TabIndex = 4;
            this.txtTypeFigure.Text = "FIGURE";
            // 
            // txtLogo
            // 
            this.txtLogo.Enabled = false;
            this.txtLogo.Location = new System.Drawing.Point(-2, 414);
            this.txtLogo.Name = "txtLogo";
            this.txtLogo.Size = new System.Drawing.Size(132, 20);
            this.txtLogo.TabIndex = 14;
            this.txtLogo.Visible = false;
            this.txtLogo.TextChanged += new System.EventHandler(this.txtLogo_TextChanged);
            // 
            // txtCommentaires1
            // 
            this.txtCommentaires1.Location = new System.Drawing.Point(143, 167);
            this.txtCommentaires1.MaxLength = 75;
            this.txtCommentaires1.Name = "txtCommentaires1";
            this.txtCommentaires1.Size = new System.Drawing.Size(487, 20);
            this.txtCommentaires1.TabIndex = 6;
            this.txtCommentaires1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCommentaires1_KeyDown);
            // 
            // txtCommentaires2
            // 
            this.txtCommentaires2.Location = new System.Drawing.Point(143, 187);
            this.txtCommentaires2.MaxLength = 75;
            this.txtCommentaires2.Name = "txtCommentaires2";
            this.txtCommentaires2.Size = new System.Drawing.Size(487, 20);
            this.txtCommentaires2.TabIndex = 7;
            this.txtCommentaires2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCommentaires2_KeyDown);
            // 
            // txtCommentaires3
            // 
            this.txtCommentaires3.Location = new System.Drawing.Point(143, 207);
            this.txtCommentaires3.MaxLength = 75;
            this.txtCommentaires3.Name = "txtCommentaires3";
            this.txtCommentaires3.Size = new System.Drawing.Size(487, 20);
            this.txtCommentaires3.TabIndex = 8;
            // 
            // btnParcourir
            // 
            this.btnParcourir.Location = new System.Drawing.Point(85, 418);
            this.btnParcourir.Name = "btnParcourir";
            this.btnParcourir.Size = new System.Drawing.Size(27, 23);
            this.btnParcourir.TabIndex = 9;
            this.btnParcourir.Text = "...";
            this.btnParcourir.UseVisualStyleBackColor = true;
            this.btnParcourir.Visible = false;
            this.btnParcourir.Click += new System.EventHandler(this.btnParcourir_Click);
            // 
            // btnValider
            // 
            this.btnValider.Location = new System.Drawing.Point(392, 262);
            this.btnValider.Name = "btnValider";
            this.btnValider.Size = new System.Drawing.Size(106, 36);
            this.btnValider.TabIndex = 10;
            this.btnValider.Text = "Valider";
            this.btnValider.UseVisualStyleBackColor = true;
            this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.Location = new System.Drawing.Point(522, 262);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new System.Drawing.Size(106, 36);
            this.btnAnnuler.TabIndex = 11;
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.UseVisualStyleBackColor = true;
            this.btnAnnuler.Click += new System.EventHandler(this.btnAnnuler_Click);
            // 
            // ptbApercu
            // 
            this.ptbApercu.Location = new System.Drawing.Point(-2, 392);
            this.ptbApercu.Name = "ptbApercu";
            this.ptbApercu.Size = new System.Drawing.Size(210, 60);
            this.ptbApercu.TabIndex = 15;
            this.ptbApercu.TabStop = false;
            this.ptbApercu.Visible = false;
            // 
            // FormCartouche
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(647, 312);
            this.Controls.Add(this.ptbApercu);
            this.Controls.Add(this.btnAnnuler);
            this.Controls.Add(this.btnValider);
            this.Controls.Add(this.btnParcourir);
            this.Controls.Add(this.txtCommentaires3);
            this.Controls.Add(this.txtCommentaires2);
            this.Controls.Add(this.txtCommentaires1);
            this.Controls.Add(this.txtLogo);
            this.Controls.Add(this.txtTypeFigure);
            this.Controls.Add(this.txtNumFigure);
            this.Controls.Add(this.txtReference);
            this.Controls.Add(this.txtSignature);
            this.Controls.Add(this.txtTitre);
            this.Controls.Add(this.lblLogo);
            this.Controls.Add(this.lblCommentaires);
            this.Controls.Add(this.lblNumFigure);
            this.Controls.Add(this.lblTypeFigure);
            this.Controls.Add(this.lblSignature);
            this.Controls.Add(this.lblReference);
            this.Controls.Add(this.lblTitre);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCartouche";
            this.Text = "Cartouche";
            ((System.ComponentModel.ISupportInitialize)(this.ptbApercu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
