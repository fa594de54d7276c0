namespace CVue
{
    partial class FormAproposDe
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblSociete = new System.Windows.Forms.Label();
            this.LblNumSerieCle = new System.Windows.Forms.Label();
            this.lblAdresse = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblTypeLicence = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.picAbonnement = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAbonnement)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(136, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(139, 20);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "GEODEPL 2015";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(137, 54);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(40, 13);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "v 2.6.0.6";
            // 
            // lblSociete
            // 
            this.lblSociete.AutoSize = true;
            this.lblSociete.Location = new System.Drawing.Point(12, 193);
            this.lblSociete.Name = "lblSociete";
            this.lblSociete.Size = new System.Drawing.Size(125, 13);
            this.lblSociete.TabIndex = 3;
            this.lblSociete.Text = "Licence propriété de ???";
            // 
            // LblNumSerieCle
            // 
            this.LblNumSerieCle.AutoSize = true;
            this.LblNumSerieCle.Location = new System.Drawing.Point(12, 216);
            this.LblNumSerieCle.Name = "LblNumSerieCle";
            this.LblNumSerieCle.Size = new System.Drawing.Size(143, 13);
            this.LblNumSerieCle.TabIndex = 4;
            this.LblNumSerieCle.Text = "Licence sous le numéro  ???";
            // 
            // lblAdresse
            // 
            this.lblAdresse.AutoSize = true;
            this.lblAdresse.Location = new System.Drawing.Point(12, 96);
            this.lblAdresse.Name = "lblAdresse";
            this.lblAdresse.Size = new System.Drawing.Size(307, 78);
            this.lblAdresse.TabIndex = 5;
            this.lblAdresse.Text = "Développé par :\r\n\r\nEXEMPLE INGENIERIE\r\n1, rue de l'Exemple 00000 Villexe" +
                "mple - France\r\n\r\nTel : 00 00 00 00 00\r\n";
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Location = new System.Drawing.Point(137, 32);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(121, 13);
            this.lblCopyright.TabIndex = 6;
            this.lblCopyright.Text = "Copyright (C) 2009-2023";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(121, 313);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblTypeLicence
            // 
            this.lblTypeLicence.AutoSize = true;
            this.lblTypeLicence.Location = new System.Drawing.Point(12, 238);
            this.lblTypeLicence.Name = "lblTypeLicence";
            this.lblTypeLicence.Size = new System.Drawing.Size(152, 13);
            this.lblTypeLicence.TabIndex = 8;
            this.lblTypeLicence.Text = "Evaluation valable jusqu\'au %s";
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.SystemColors.Control;
            this.picLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picLogo.Image = global::CVue.Properties.Resources.Picto_Geodepl_64x64_b;
            this.picLogo.Location = new System.Drawing.Point(15, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(64, 64);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // picAbonnement
            // 
            this.picAbonnement.BackColor = System.Drawing.SystemColors.Control;
            this.picAbonnement.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picAbonnement.Image = global::CVue.Properties.Resources.checked_;
            this.picAbonnement.Location = new System.Drawing.Point(31, 271);
            this.picAbonnement.Name = "picAbonnement";
            this.picAbonnement.Size = new System.Drawing.Size(32, 32);
            this.picAbonnement.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAbonnement.TabIndex = 0;
            this.picAbonnement.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(69, 281);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(217, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Version abonnement éligible aux mises à jour";
            // 
            // FormAproposDe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(327, 348);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTypeLicence);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblAdresse);
            this.Controls.Add(this.LblNumSerieCle);
            this.Controls.Add(this.lblSociete);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.picAbonnement);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormAproposDe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "A propos de Geodepl ...";
            this.Load += new System.EventHandler(this.FormAproposDe_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAbonnement)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblSociete;
        private System.Windows.Forms.Label LblNumSerieCle;
        private System.Windows.Forms.Label lblAdresse;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblTypeLicence;
        private System.Windows.Forms.PictureBox picAbonnement;
        private System.Windows.Forms.Label label1;
    }
}
