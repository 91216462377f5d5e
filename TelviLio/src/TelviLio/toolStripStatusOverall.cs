/*
 * Shows an overall status line in large type: a left label for the overall text and its tooltip,
 * and three right-aligned Yes/Likely/No buttons. All three buttons start hidden until
 * SetStatusMode shows one of them. Unlike the detail strip, it uses no gradients. The public
 * overload picks the status and replaces that button's text in a single call. The control also
 * registers itself as an application-wide message filter in the constructor. That filter drops
 * mouse-activate and mouse-hover messages aimed at the control or its strip, and Dispose removes
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace TelviLio
{
    public class toolStripStatusOverall : UserControl, IMessageFilter
    {
        /// <summary>
        /// Created per instance in the constructor and used only to rework the strip's font after
        /// the designer sets it.
        /// </summary>
        private readonly CommonFont commonFont;

        /// <summary>
        /// Win32 WM_MOUSEHOVER id, matched in PreFilterMessage.
        /// </summary>
        private static int WM_MOUSEHOVER = 0x02A1;

        /// <summary>
        /// Win32 WM_MOUSEACTIVATE id, matched in PreFilterMessage.
        /// </summary>
        private static int WM_MOUSEACTIVATE = 0x0021;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabelOverallText;
        private System.Windows.Forms.ToolStripButton toolStripButtonYes;
        private System.Windows.Forms.ToolStripButton toolStripButtonLikely;
        private System.Windows.Forms.ToolStripButton toolStripButtonNo;
        private System.ComponentModel.Container components = null;

        public toolStripStatusOverall()
        {
            commonFont = new CommonFont();

            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);    // for no quiver

            InitializeComponent();

            if (this.Dock == DockStyle.None)
                this.Dock = DockStyle.Top;          // better than default of None

            // Registers for every message in the application, not only this control's; the
            // filter runs until the control is disposed.
            Application.AddMessageFilter(this);


            // Comes after InitializeComponent so that the designer's Verdana font does not replace
            // the result.
            toolStrip1.Font = commonFont.ResetToCommonFontFamily(toolStrip1.Font);
        }

        /// <summary>
        /// Returning true drops a message before it is dispatched. This happens only for the two
        /// mouse message ids, and only when the target window is this control or its strip. Every
        /// other message passes on to its window.
        /// </summary>
        public virtual bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_MOUSEACTIVATE || m.Msg == WM_MOUSEHOVER)
            {
                if (m.HWnd == toolStrip1.Handle || m.HWnd == this.Handle)
                    return true;
            }

            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Pairs with the AddMessageFilter call in the constructor; after this the control no
            // longer sees application messages.
            if (disposing)
                Application.RemoveMessageFilter(this);
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// All three status buttons are created hidden, so until SetStatusMode runs only the
        /// label's "Test" text shows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(toolStripStatusOverall));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelOverallText = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonNo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLikely = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonYes = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Verdana", 22F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelOverallText,
            this.toolStripButtonNo,
            this.toolStripButtonLikely,
            this.toolStripButtonYes});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip1.Size = new System.Drawing.Size(741, 39);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripLabelOverallText
            // 
            this.toolStripLabelOverallText.Name = "toolStripLabelOverallText";
            this.toolStripLabelOverallText.Size = new System.Drawing.Size(79, 36);
            this.toolStripLabelOverallText.Text = "Test";
            this.toolStripLabelOverallText.Click += new System.EventHandler(this.toolStripLabelOverallText_Click);
            // 
            // toolStripButtonNo
            // 
            this.toolStripButtonNo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonNo.Font = new System.Drawing.Font("Verdana", 18F);
            this.toolStripButtonNo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNo.Image")));
            this.toolStripButtonNo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNo.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripButtonNo.Name = "toolStripButtonNo";
            this.toolStripButtonNo.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.toolStripButtonNo.Size = new System.Drawing.Size(128, 39);
            this.toolStripButtonNo.Text = "NO      ";
            this.toolStripButtonNo.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStripButtonNo.Visible = false;
            // 
            // toolStripButtonLikely
            // 
            this.toolStripButtonLikely.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonLikely.Font = new System.Drawing.Font("Verdana", 18F);
            this.toolStripButtonLikely.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLikely.Image")));
            this.toolStripButtonLikely.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLikely.Name = "toolStripButtonLikely";
            this.toolStripButtonLikely.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.toolStripButtonLikely.Size = new System.Drawing.Size(142, 33);
            this.toolStripButtonLikely.Text = "LIKELY  ";
            this.toolStripButtonLikely.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStripButtonLikely.Visible = false;
            // 
            // toolStripButtonYes
            // 
            this.toolStripButtonYes.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonYes.Font = new System.Drawing.Font("Verdana", 18F);
            this.toolStripButtonYes.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonYes.Image")));
            this.toolStripButtonYes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonYes.Name = "toolStripButtonYes";
            this.toolStripButtonYes.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.toolStripButtonYes.Size = new System.Drawing.Size(129, 33);
            this.toolStripButtonYes.Text = "YES     ";
            this.toolStripButtonYes.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStripButtonYes.Click += new System.EventHandler(this.toolStripButtonYes_Click);
            // 
            // toolStripStatusOverall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "toolStripStatusOverall";
            this.Size = new System.Drawing.Size(741, 77);
            this.Load += new System.EventHandler(this.toolStripStatusOverall_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Private, so the two-argument overload is the only way in. It returns the shown button,
        /// or null for None and for values outside the enum.
        /// </summary>
        private ToolStripButton SetStatusMode(eEvviBexCompatible setToState)
        {
            ToolStripButton btnToSetWithGradientImg = null;

            switch (setToState)
            {
                case eEvviBexCompatible.Yes:
                    {
                        toolStripButtonYes.Visible = true;
                        toolStripButtonLikely.Visible = false;
                        toolStripButtonNo.Visible = false;

                        btnToSetWithGradientImg = toolStripButtonYes;
                        break;
                    }
                case eEvviBexCompatible.No:
                    {
                        toolStripButtonYes.Visible = false;
                        toolStripButtonLikely.Visible = false;
                        toolStripButtonNo.Visible = true;

                        btnToSetWithGradientImg = toolStripButtonNo;
                        break;
                    }
                case eEvviBexCompatible.Likely:
                    {
                        toolStripButtonYes.Visible = false;
                        toolStripButtonLikely.Visible = true;
                        toolStripButtonNo.Visible = false;

                        btnToSetWithGradientImg = toolStripButtonLikely;
                        break;
                    }
                case eEvviBexCompatible.None:
                    {
                        toolStripButtonYes.Visible = false;
                        toolStripButtonLikely.Visible = false;
                        toolStripButtonNo.Visible = false;

                        break;
                    }
                // Only reachable through a cast integer outside the enum; visibility is left
                // unchanged and null is returned.
                default:
                    {
                        MessageBox.Show("Error: Unsupported compatiblity status");
                        break;
                    }
            }

            return btnToSetWithGradientImg;
        }

        /// <summary>
        /// For None, or a value outside the enum, the text is dropped because no button is
        /// returned. Otherwise the text stays on that button until it is replaced.
        /// </summary>
        public void SetStatusMode(eEvviBexCompatible setToState, String overrideDefaultStatusText)
        {
            ToolStripButton btpWithGradient = null;

            btpWithGradient = SetStatusMode(setToState);

            if (btpWithGradient != null)
                btpWithGradient.Text = overrideDefaultStatusText;
        }

        [Browsable(true)]
        public String OverallText
        {
            get { return toolStripLabelOverallText.Text; }
            set { toolStripLabelOverallText.Text = value; }
        }

        /// <summary>
        /// Reads and writes only the overall label's tooltip, not one for the whole control.
        /// </summary>
        [Browsable(true)]
        public String ToolTipText
        {
            get { return toolStripLabelOverallText.ToolTipText; }
            set { toolStripLabelOverallText.ToolTipText = value; }
        }

        private void toolStripStatusOverall_Load(object sender, EventArgs e)
        {
            // The designer gives no Padding here, so the height becomes the strip's 39, down from
            // the designer's 77.
            this.Height = toolStrip1.Height + this.Padding.Top + this.Padding.Bottom;
            this.Width = Parent.ClientSize.Width;
        }

        /// <summary>
        /// The base method is not called, so this control's MouseHover event is never raised.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
        }

        private void toolStripLabelOverallText_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButtonYes_Click(object sender, EventArgs e)
        {

        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

    }
}
