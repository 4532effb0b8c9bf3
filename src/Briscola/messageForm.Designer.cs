namespace Briscola
{
    partial class messageForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(messageForm));
            this.OKBtn = new System.Windows.Forms.Button();
            this.doNotShowCB = new System.Windows.Forms.CheckBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // OKBtn
            // 
            this.OKBtn.Location = new System.Drawing.Point(465, 379);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(76, 35);
            this.OKBtn.TabIndex = 0;
            this.OKBtn.Text = "OK";
            this.OKBtn.UseVisualStyleBackColor = true;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // doNotShowCB
            // 
            this.doNotShowCB.AutoSize = true;
            this.doNotShowCB.Location = new System.Drawing.Point(339, 389);
            this.doNotShowCB.Name = "doNotShowCB";
            this.doNotShowCB.Size = new System.Drawing.Size(106, 17);
            this.doNotShowCB.TabIndex = 1;
            this.doNotShowCB.Text = "Non mostrare più";
            this.doNotShowCB.UseVisualStyleBackColor = true;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(12, 3);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(538, 370);
            this.webBrowser1.TabIndex = 2;
            // 
            // messageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 421);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.doNotShowCB);
            this.Controls.Add(this.OKBtn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "messageForm";
            this.Text = "Briscola";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.CheckBox doNotShowCB;
        private System.Windows.Forms.WebBrowser webBrowser1;
    }
}
