namespace IoConfigurationUtil
{
    partial class NewIDselectForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.NewIdLabel = new System.Windows.Forms.Label();
            this.NewIdTB = new System.Windows.Forms.TextBox();
            this.OkBut = new System.Windows.Forms.Button();
            this.CancelBut = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ErrorTipLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // NewIdLabel
            // 
            this.NewIdLabel.AutoSize = true;
            this.NewIdLabel.Location = new System.Drawing.Point(12, 15);
            this.NewIdLabel.Name = "NewIdLabel";
            this.NewIdLabel.Size = new System.Drawing.Size(43, 13);
            this.NewIdLabel.TabIndex = 3;
            this.NewIdLabel.Text = "New ID";
            // 
            // NewIdTB
            // 
            this.NewIdTB.BackColor = System.Drawing.Color.Tomato;
            this.NewIdTB.Location = new System.Drawing.Point(15, 31);
            this.NewIdTB.Name = "NewIdTB";
            this.NewIdTB.Size = new System.Drawing.Size(233, 20);
            this.NewIdTB.TabIndex = 0;
            this.NewIdTB.TextChanged += new System.EventHandler(this.NewIdTB_TextChanged);
            // 
            // OkBut
            // 
            this.OkBut.Enabled = false;
            this.OkBut.Location = new System.Drawing.Point(173, 67);
            this.OkBut.Name = "OkBut";
            this.OkBut.Size = new System.Drawing.Size(75, 23);
            this.OkBut.TabIndex = 1;
            this.OkBut.Text = "OK";
            this.OkBut.UseVisualStyleBackColor = true;
            this.OkBut.Click += new System.EventHandler(this.OkBut_Click);
            // 
            // CancelBut
            // 
            this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBut.Location = new System.Drawing.Point(92, 67);
            this.CancelBut.Name = "CancelBut";
            this.CancelBut.Size = new System.Drawing.Size(75, 23);
            this.CancelBut.TabIndex = 2;
            this.CancelBut.Text = "Cancel";
            this.CancelBut.UseVisualStyleBackColor = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ErrorTipLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 100);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(260, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ErrorTipLabel
            // 
            this.ErrorTipLabel.Name = "ErrorTipLabel";
            this.ErrorTipLabel.Size = new System.Drawing.Size(245, 17);
            this.ErrorTipLabel.Spring = true;
            this.ErrorTipLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NewIDselectForm
            // 
            this.AcceptButton = this.OkBut;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBut;
            this.ClientSize = new System.Drawing.Size(260, 122);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.CancelBut);
            this.Controls.Add(this.OkBut);
            this.Controls.Add(this.NewIdTB);
            this.Controls.Add(this.NewIdLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewIDselectForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Duplicate";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label NewIdLabel;
        private System.Windows.Forms.TextBox NewIdTB;
        private System.Windows.Forms.Button OkBut;
        private System.Windows.Forms.Button CancelBut;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel ErrorTipLabel;
    }
}
