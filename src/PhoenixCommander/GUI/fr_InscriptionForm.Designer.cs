namespace PhoenixCommander.GUI
{
    partial class fr_InscriptionForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_InscriptionForm));
            this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Msg = new System.Windows.Forms.Label();
            this.btn_Reactivate = new System.Windows.Forms.Button();
            this.btn_Inscription = new System.Windows.Forms.Button();
            this.tlp_General.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_General
            // 
            this.tlp_General.ColumnCount = 2;
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.Controls.Add(this.lbl_Msg, 0, 0);
            this.tlp_General.Controls.Add(this.btn_Reactivate, 0, 1);
            this.tlp_General.Controls.Add(this.btn_Inscription, 1, 1);
            this.tlp_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_General.Location = new System.Drawing.Point(0, 0);
            this.tlp_General.Name = "tlp_General";
            this.tlp_General.RowCount = 2;
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp_General.Size = new System.Drawing.Size(507, 248);
            this.tlp_General.TabIndex = 0;
            // 
            // lbl_Msg
            // 
            this.tlp_General.SetColumnSpan(this.lbl_Msg, 2);
            this.lbl_Msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Msg.Location = new System.Drawing.Point(3, 0);
            this.lbl_Msg.Name = "lbl_Msg";
            this.lbl_Msg.Size = new System.Drawing.Size(501, 117);
            this.lbl_Msg.TabIndex = 0;
            this.lbl_Msg.Text = resources.GetString("lbl_Msg.Text");
            this.lbl_Msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Reactivate
            // 
            this.btn_Reactivate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Reactivate.Location = new System.Drawing.Point(3, 120);
            this.btn_Reactivate.Name = "btn_Reactivate";
            this.btn_Reactivate.Size = new System.Drawing.Size(247, 125);
            this.btn_Reactivate.TabIndex = 1;
            this.btn_Reactivate.Text = "Réactiver son inscription";
            this.btn_Reactivate.UseVisualStyleBackColor = true;
            this.btn_Reactivate.Click += new System.EventHandler(this.Click_Reactivate);
            // 
            // btn_Inscription
            // 
            this.btn_Inscription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Inscription.Location = new System.Drawing.Point(256, 120);
            this.btn_Inscription.Name = "btn_Inscription";
            this.btn_Inscription.Size = new System.Drawing.Size(248, 125);
            this.btn_Inscription.TabIndex = 2;
            this.btn_Inscription.Text = "S\'inscrire";
            this.btn_Inscription.UseVisualStyleBackColor = true;
            this.btn_Inscription.Click += new System.EventHandler(this.Click_Inscription);
            // 
            // fr_InscriptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 248);
            this.Controls.Add(this.tlp_General);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fr_InscriptionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Inscription";
            this.tlp_General.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_General;
        private System.Windows.Forms.Label lbl_Msg;
        private System.Windows.Forms.Button btn_Reactivate;
        private System.Windows.Forms.Button btn_Inscription;

    }
}
