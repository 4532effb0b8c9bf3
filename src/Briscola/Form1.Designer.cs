namespace Briscola
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.PlayerPb3 = new System.Windows.Forms.PictureBox();
            this.PlayerPb2 = new System.Windows.Forms.PictureBox();
            this.PlayerPb1 = new System.Windows.Forms.PictureBox();
            this.PCPb3 = new System.Windows.Forms.PictureBox();
            this.PCPb2 = new System.Windows.Forms.PictureBox();
            this.PCPb1 = new System.Windows.Forms.PictureBox();
            this.BriscolaPb = new System.Windows.Forms.PictureBox();
            this.MazzoPb = new System.Windows.Forms.PictureBox();
            this.CartaPCPb = new System.Windows.Forms.PictureBox();
            this.CartaGioPb = new System.Windows.Forms.PictureBox();
            this.timerStart = new System.Windows.Forms.Timer(this.components);
            this.PuntiGiocatoreLbl = new System.Windows.Forms.Label();
            this.PuntiPClbl = new System.Windows.Forms.Label();
            this.silentCB = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.skipIntroCB = new System.Windows.Forms.CheckBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.azioniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuovoGiocoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.esciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.informazioniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aiutoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.PlayerPb3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayerPb2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayerPb1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PCPb3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PCPb2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PCPb1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BriscolaPb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MazzoPb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CartaPCPb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CartaGioPb)).BeginInit();
            this.panel1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PlayerPb3
            // 
            this.PlayerPb3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.PlayerPb3.Location = new System.Drawing.Point(250, 296);
            this.PlayerPb3.Name = "PlayerPb3";
            this.PlayerPb3.Size = new System.Drawing.Size(64, 106);
            this.PlayerPb3.TabIndex = 14;
            this.PlayerPb3.TabStop = false;
            this.PlayerPb3.Click += new System.EventHandler(this.PlayerPb3_Click);
            // 
            // PlayerPb2
            // 
            this.PlayerPb2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.PlayerPb2.Location = new System.Drawing.Point(142, 296);
            this.PlayerPb2.Name = "PlayerPb2";
            this.PlayerPb2.Size = new System.Drawing.Size(64, 106);
            this.PlayerPb2.TabIndex = 13;
            this.PlayerPb2.TabStop = false;
            this.PlayerPb2.Click += new System.EventHandler(this.PlayerPb2_Click);
            // 
            // PlayerPb1
            // 
            this.PlayerPb1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.PlayerPb1.Location = new System.Drawing.Point(31, 296);
            this.PlayerPb1.Name = "PlayerPb1";
            this.PlayerPb1.Size = new System.Drawing.Size(64, 106);
            this.PlayerPb1.TabIndex = 12;
            this.PlayerPb1.TabStop = false;
            this.PlayerPb1.Click += new System.EventHandler(this.PlayerPb1_Click);
            // 
            // PCPb3
            // 
            this.PCPb3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.PCPb3.Location = new System.Drawing.Point(250, 16);
            this.PCPb3.Name = "PCPb3";
            this.PCPb3.Size = new System.Drawing.Size(64, 106);
            this.PCPb3.TabIndex = 11;
            this.PCPb3.TabStop = false;
            // 
            // PCPb2
            // 
            this.PCPb2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.PCPb2.Location = new System.Drawing.Point(142, 16);
            this.PCPb2.Name = "PCPb2";
            this.PCPb2.Size = new System.Drawing.Size(64, 106);
            this.PCPb2.TabIndex = 10;
            this.PCPb2.TabStop = false;
            // 
            // PCPb1
            // 
            this.PCPb1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.PCPb1.Location = new System.Drawing.Point(31, 16);
            this.PCPb1.Name = "PCPb1";
            this.PCPb1.Size = new System.Drawing.Size(64, 106);
            this.PCPb1.TabIndex = 9;
            this.PCPb1.TabStop = false;
            // 
            // BriscolaPb
            // 
            this.BriscolaPb.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BriscolaPb.Location = new System.Drawing.Point(100, 156);
            this.BriscolaPb.Name = "BriscolaPb";
            this.BriscolaPb.Size = new System.Drawing.Size(64, 106);
            this.BriscolaPb.TabIndex = 8;
            this.BriscolaPb.TabStop = false;
            // 
            // MazzoPb
            // 
            this.MazzoPb.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.MazzoPb.Location = new System.Drawing.Point(170, 156);
            this.MazzoPb.Name = "MazzoPb";
            this.MazzoPb.Size = new System.Drawing.Size(73, 106);
            this.MazzoPb.TabIndex = 7;
            this.MazzoPb.TabStop = false;
            // 
            // CartaPCPb
            // 
            this.CartaPCPb.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.CartaPCPb.Location = new System.Drawing.Point(356, 76);
            this.CartaPCPb.Name = "CartaPCPb";
            this.CartaPCPb.Size = new System.Drawing.Size(64, 106);
            this.CartaPCPb.TabIndex = 15;
            this.CartaPCPb.TabStop = false;
            // 
            // CartaGioPb
            // 
            this.CartaGioPb.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.CartaGioPb.Location = new System.Drawing.Point(356, 226);
            this.CartaGioPb.Name = "CartaGioPb";
            this.CartaGioPb.Size = new System.Drawing.Size(64, 106);
            this.CartaGioPb.TabIndex = 16;
            this.CartaGioPb.TabStop = false;
            // 
            // timerStart
            // 
            this.timerStart.Tick += new System.EventHandler(this.timerStart_Tick);
            // 
            // PuntiGiocatoreLbl
            // 
            this.PuntiGiocatoreLbl.AutoSize = true;
            this.PuntiGiocatoreLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PuntiGiocatoreLbl.Location = new System.Drawing.Point(60, 495);
            this.PuntiGiocatoreLbl.Name = "PuntiGiocatoreLbl";
            this.PuntiGiocatoreLbl.Size = new System.Drawing.Size(141, 20);
            this.PuntiGiocatoreLbl.TabIndex = 17;
            this.PuntiGiocatoreLbl.Text = "Puntio Giocatore: -";
            // 
            // PuntiPClbl
            // 
            this.PuntiPClbl.AutoSize = true;
            this.PuntiPClbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PuntiPClbl.Location = new System.Drawing.Point(60, 528);
            this.PuntiPClbl.Name = "PuntiPClbl";
            this.PuntiPClbl.Size = new System.Drawing.Size(92, 20);
            this.PuntiPClbl.TabIndex = 18;
            this.PuntiPClbl.Text = "Puntio PC: -";
            // 
            // silentCB
            // 
            this.silentCB.AutoSize = true;
            this.silentCB.Location = new System.Drawing.Point(323, 39);
            this.silentCB.Name = "silentCB";
            this.silentCB.Size = new System.Drawing.Size(73, 17);
            this.silentCB.TabIndex = 20;
            this.silentCB.Text = "Silenzioso";
            this.silentCB.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.ForestGreen;
            this.panel1.Controls.Add(this.CartaGioPb);
            this.panel1.Controls.Add(this.CartaPCPb);
            this.panel1.Controls.Add(this.PlayerPb3);
            this.panel1.Controls.Add(this.PlayerPb2);
            this.panel1.Controls.Add(this.PlayerPb1);
            this.panel1.Controls.Add(this.PCPb3);
            this.panel1.Controls.Add(this.PCPb2);
            this.panel1.Controls.Add(this.PCPb1);
            this.panel1.Controls.Add(this.BriscolaPb);
            this.panel1.Controls.Add(this.MazzoPb);
            this.panel1.Location = new System.Drawing.Point(29, 62);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(458, 415);
            this.panel1.TabIndex = 23;
            // 
            // skipIntroCB
            // 
            this.skipIntroCB.AutoSize = true;
            this.skipIntroCB.Location = new System.Drawing.Point(88, 39);
            this.skipIntroCB.Name = "skipIntroCB";
            this.skipIntroCB.Size = new System.Drawing.Size(71, 17);
            this.skipIntroCB.TabIndex = 24;
            this.skipIntroCB.Text = "Skip Intro";
            this.skipIntroCB.UseVisualStyleBackColor = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.azioniToolStripMenuItem,
            this.informazioniToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(510, 24);
            this.menuStrip1.TabIndex = 25;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // azioniToolStripMenuItem
            // 
            this.azioniToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nuovoGiocoToolStripMenuItem,
            this.esciToolStripMenuItem});
            this.azioniToolStripMenuItem.Name = "azioniToolStripMenuItem";
            this.azioniToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.azioniToolStripMenuItem.Text = "Azioni";
            // 
            // nuovoGiocoToolStripMenuItem
            // 
            this.nuovoGiocoToolStripMenuItem.Name = "nuovoGiocoToolStripMenuItem";
            this.nuovoGiocoToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.nuovoGiocoToolStripMenuItem.Text = "Nuovo gioco";
            this.nuovoGiocoToolStripMenuItem.Click += new System.EventHandler(this.nuovoGiocoToolStripMenuItem_Click);
            // 
            // esciToolStripMenuItem
            // 
            this.esciToolStripMenuItem.Name = "esciToolStripMenuItem";
            this.esciToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.esciToolStripMenuItem.Text = "Esci";
            this.esciToolStripMenuItem.Click += new System.EventHandler(this.esciToolStripMenuItem_Click);
            // 
            // informazioniToolStripMenuItem
            // 
            this.informazioniToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aiutoToolStripMenuItem,
            this.versioneToolStripMenuItem});
            this.informazioniToolStripMenuItem.Name = "informazioniToolStripMenuItem";
            this.informazioniToolStripMenuItem.Size = new System.Drawing.Size(86, 20);
            this.informazioniToolStripMenuItem.Text = "Informazioni";
            // 
            // aiutoToolStripMenuItem
            // 
            this.aiutoToolStripMenuItem.Name = "aiutoToolStripMenuItem";
            this.aiutoToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aiutoToolStripMenuItem.Text = "Aiuto";
            this.aiutoToolStripMenuItem.Click += new System.EventHandler(this.aiutoToolStripMenuItem_Click);
            // 
            // versioneToolStripMenuItem
            // 
            this.versioneToolStripMenuItem.Name = "versioneToolStripMenuItem";
            this.versioneToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.versioneToolStripMenuItem.Text = "Versione";
            this.versioneToolStripMenuItem.Click += new System.EventHandler(this.versioneToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 590);
            this.Controls.Add(this.skipIntroCB);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.silentCB);
            this.Controls.Add(this.PuntiPClbl);
            this.Controls.Add(this.PuntiGiocatoreLbl);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Briscola";
            ((System.ComponentModel.ISupportInitialize)(this.PlayerPb3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayerPb2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayerPb1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PCPb3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PCPb2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PCPb1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BriscolaPb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MazzoPb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CartaPCPb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CartaGioPb)).EndInit();
            this.panel1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox MazzoPb;
        private System.Windows.Forms.PictureBox BriscolaPb;
        private System.Windows.Forms.PictureBox PCPb1;
        private System.Windows.Forms.PictureBox PCPb2;
        private System.Windows.Forms.PictureBox PCPb3;
        private System.Windows.Forms.PictureBox PlayerPb3;
        private System.Windows.Forms.PictureBox PlayerPb2;
        private System.Windows.Forms.PictureBox PlayerPb1;
        private System.Windows.Forms.PictureBox CartaPCPb;
        private System.Windows.Forms.PictureBox CartaGioPb;
        private System.Windows.Forms.Timer timerStart;
        private System.Windows.Forms.Label PuntiGiocatoreLbl;
        private System.Windows.Forms.Label PuntiPClbl;
        private System.Windows.Forms.CheckBox silentCB;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox skipIntroCB;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem azioniToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nuovoGiocoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem esciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem informazioniToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aiutoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versioneToolStripMenuItem;
    }
}
