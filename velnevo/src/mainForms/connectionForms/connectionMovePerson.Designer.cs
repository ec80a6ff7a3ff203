namespace velnevo.mainForms.connectionForms
{
    partial class connectionMovePerson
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
            this.shotInfo1 = new velnevo.controls.shotInfo();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // shotInfo1
            // 
            this.shotInfo1.BackColor = System.Drawing.Color.Transparent;
            this.shotInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.shotInfo1.Location = new System.Drawing.Point(1, 1);
            this.shotInfo1.Name = "shotInfo1";
            this.shotInfo1.Size = new System.Drawing.Size(159, 97);
            this.shotInfo1.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Interval = 160;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-1, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 1;
            // 
            // connectionMovePerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(162, 100);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.shotInfo1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "connectionMovePerson";
            this.Opacity = 0.75D;
            this.Text = "connectionMovePerson";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private velnevo.controls.shotInfo shotInfo1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label1;
    }
}
