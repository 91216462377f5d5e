namespace Gui
{
	partial class AboutDialog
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
			if (disposing)
			{
				if (components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDialog));
			this.labelCompanyNamePrompt = new System.Windows.Forms.Label();
			this.labelApplicationNamePrompt = new System.Windows.Forms.Label();
			this.labelVersionNumberPrompt = new System.Windows.Forms.Label();
			this.labelCompanyName = new System.Windows.Forms.Label();
			this.labelVersionNumber = new System.Windows.Forms.Label();
			this.labelApplicationName = new System.Windows.Forms.Label();
			this.pictureBoxVCLogo = new System.Windows.Forms.PictureBox();
			this.pictureBoxCloseAboutDialog = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVCLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseAboutDialog)).BeginInit();
			this.SuspendLayout();
			// 
			// labelCompanyNamePrompt
			// 
			this.labelCompanyNamePrompt.AutoSize = true;
			this.labelCompanyNamePrompt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCompanyNamePrompt.Location = new System.Drawing.Point(28, 95);
			this.labelCompanyNamePrompt.Name = "labelCompanyNamePrompt";
			this.labelCompanyNamePrompt.Size = new System.Drawing.Size(66, 16);
			this.labelCompanyNamePrompt.TabIndex = 1;
			this.labelCompanyNamePrompt.Text = "Company";
			// 
			// labelApplicationNamePrompt
			// 
			this.labelApplicationNamePrompt.AutoSize = true;
			this.labelApplicationNamePrompt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelApplicationNamePrompt.Location = new System.Drawing.Point(28, 132);
			this.labelApplicationNamePrompt.Name = "labelApplicationNamePrompt";
			this.labelApplicationNamePrompt.Size = new System.Drawing.Size(75, 16);
			this.labelApplicationNamePrompt.TabIndex = 2;
			this.labelApplicationNamePrompt.Text = "Application";
			// 
			// labelVersionNumberPrompt
			// 
			this.labelVersionNumberPrompt.AutoSize = true;
			this.labelVersionNumberPrompt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelVersionNumberPrompt.Location = new System.Drawing.Point(28, 175);
			this.labelVersionNumberPrompt.Name = "labelVersionNumberPrompt";
			this.labelVersionNumberPrompt.Size = new System.Drawing.Size(54, 16);
			this.labelVersionNumberPrompt.TabIndex = 3;
			this.labelVersionNumberPrompt.Text = "Version";
			// 
			// labelCompanyName
			// 
			this.labelCompanyName.AutoSize = true;
			this.labelCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCompanyName.Location = new System.Drawing.Point(136, 95);
			this.labelCompanyName.Name = "labelCompanyName";
			this.labelCompanyName.Size = new System.Drawing.Size(163, 16);
			this.labelCompanyName.TabIndex = 4;
			this.labelCompanyName.Text = "Obrotro System Incorporated";
			this.labelCompanyName.Click += new System.EventHandler(this.labelCompanyName_Click);
			// 
			// labelVersionNumber
			// 
			this.labelVersionNumber.AutoSize = true;
			this.labelVersionNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelVersionNumber.Location = new System.Drawing.Point(136, 175);
			this.labelVersionNumber.Name = "labelVersionNumber";
			this.labelVersionNumber.Size = new System.Drawing.Size(0, 16);
			this.labelVersionNumber.TabIndex = 5;
			// 
			// labelApplicationName
			// 
			this.labelApplicationName.AutoEllipsis = true;
			this.labelApplicationName.AutoSize = true;
			this.labelApplicationName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelApplicationName.Location = new System.Drawing.Point(136, 132);
			this.labelApplicationName.Name = "labelApplicationName";
			this.labelApplicationName.Size = new System.Drawing.Size(157, 16);
			this.labelApplicationName.TabIndex = 6;
			this.labelApplicationName.Text = "XenClient Platform Check";
			// 
			// pictureBoxVCLogo
			// 
			this.pictureBoxVCLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxVCLogo.Image")));
			this.pictureBoxVCLogo.Location = new System.Drawing.Point(31, 12);
			this.pictureBoxVCLogo.Name = "pictureBoxVCLogo";
			this.pictureBoxVCLogo.Size = new System.Drawing.Size(430, 75);
			this.pictureBoxVCLogo.TabIndex = 7;
			this.pictureBoxVCLogo.TabStop = false;
			// 
			// pictureBoxCloseAboutDialog
			// 
			this.pictureBoxCloseAboutDialog.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxCloseAboutDialog.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCloseAboutDialog.Image")));
			this.pictureBoxCloseAboutDialog.Location = new System.Drawing.Point(409, 175);
			this.pictureBoxCloseAboutDialog.Name = "pictureBoxCloseAboutDialog";
			this.pictureBoxCloseAboutDialog.Size = new System.Drawing.Size(52, 31);
			this.pictureBoxCloseAboutDialog.TabIndex = 8;
			this.pictureBoxCloseAboutDialog.TabStop = false;
			this.pictureBoxCloseAboutDialog.Click += new System.EventHandler(this.pictureBoxCloseAboutDialog_Click);
			// 
			// AboutDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CausesValidation = false;
			this.ClientSize = new System.Drawing.Size(473, 222);
			this.Controls.Add(this.pictureBoxCloseAboutDialog);
			this.Controls.Add(this.pictureBoxVCLogo);
			this.Controls.Add(this.labelApplicationName);
			this.Controls.Add(this.labelVersionNumber);
			this.Controls.Add(this.labelCompanyName);
			this.Controls.Add(this.labelVersionNumberPrompt);
			this.Controls.Add(this.labelApplicationNamePrompt);
			this.Controls.Add(this.labelCompanyNamePrompt);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "AboutDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = " About XenClient Platform Check";
			this.Load += new System.EventHandler(this.AboutDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVCLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseAboutDialog)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label labelCompanyNamePrompt;
		private System.Windows.Forms.Label labelApplicationNamePrompt;
		private System.Windows.Forms.Label labelVersionNumberPrompt;
		private System.Windows.Forms.Label labelCompanyName;
		private System.Windows.Forms.Label labelVersionNumber;
		private System.Windows.Forms.Label labelApplicationName;
		private System.Windows.Forms.PictureBox pictureBoxVCLogo;
		private System.Windows.Forms.PictureBox pictureBoxCloseAboutDialog;
	}
}
