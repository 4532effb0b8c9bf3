namespace Briscola
{
    partial class versionForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(versionForm));
            this.versionLbl = new System.Windows.Forms.Label();
            this.OKBtn = new System.Windows.Forms.Button();
            this.logoPB = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.logoPB)).BeginInit();
            this.SuspendLayout();
            // 
            // versionLbl
            // 
            this.versionLbl.AutoSize = true;
            this.versionLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.versionLbl.Location = new System.Drawing.Point(235, 35);
            this.versionLbl.Name = "versionLbl";
            this.versionLbl.Size = new System.Drawing.Size(51, 20);
            this.versionLbl.TabIndex = 1;
            this.versionLbl.Text = "label1";
            // 
            // OKBtn
            // 
            this.OKBtn.Location = new System.Drawing.Point(621, 80);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(64, 27);
            this.OKBtn.TabIndex = 2;
            this.OKBtn.Text = "OK";
            this.OKBtn.UseVisualStyleBackColor = true;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // logoPB
            // 
            this.logoPB.Image = global::Briscola.Properties.Resources.RT_LR_Logo;
            this.logoPB.Location = new System.Drawing.Point(20, 20);
            this.logoPB.Name = "logoPB";
            this.logoPB.Size = new System.Drawing.Size(195, 75);
            this.logoPB.TabIndex = 0;
            this.logoPB.TabStop = false;
            // 
            // versionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 119);
            this.Controls.Add(this.OKBtn);
            this.Controls.Add(this.versionLbl);
            this.Controls.Add(this.logoPB);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "versionForm";
            this.Text = "Briscola";
            ((System.ComponentModel.ISupportInitialize)(this.logoPB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox logoPB;
        private System.Windows.Forms.Label versionLbl;
        private System.Windows.Forms.Button OKBtn;
    }
}
