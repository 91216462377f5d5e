/*
 * Shows one compatibility status as a strip docked to the top of its parent: a detail label on the
 * left, and on the right one of three Yes/Likely/No buttons over a matching green, yellow or red
 * gradient. Callers drive it through the SetStatusMode overloads. Both wrappers call the
 * one-argument version, which returns the button it made visible, and then change that button's
 * text or hide it. The constructor creates the resource manager before the first SetStatusMode
 * call, because the gradients are read through it. On Load the control sizes itself to the strip's
 * height plus padding and to the parent's client width.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace TelviLio
{
    /// <summary>
    /// Each value selects which status button shows and which gradient fills the strip; None hides
    /// every button and removes the gradient.
    /// </summary>
    public enum eEvviBexCompatible { Yes, No, Likely, None };

    public class toolStripStatusDetail : UserControl
    {
        /// <summary>
        /// Looks up the gradient images by name; it is null until the constructor assigns it, so no
        /// SetStatusMode call may run before that.
        /// </summary>
        System.Resources.ResourceManager resourceManager;
        /// <summary>
        /// Static, so one instance serves every strip; it is used only to rework the strip's font.
        /// </summary>
        private static readonly CommonFont commonFont = new CommonFont();

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonImageForDetail;
        private System.Windows.Forms.ToolStripButton toolStripButtonNo;
        private System.Windows.Forms.ToolStripLabel toolStripLabelDetail;
        private System.Windows.Forms.ToolStripButton toolStripButtonLikely;
        private System.Windows.Forms.ToolStripButton toolStripButtonYes;
        private System.ComponentModel.Container components = null;

        public toolStripStatusDetail()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);    // for no quiver

            InitializeComponent();

            // Must come before SetStatusMode below, which reads the gradients through this
            // manager.
            resourceManager = new System.Resources.ResourceManager("TelviLio.toolStripStatusDetail", System.Reflection.Assembly.GetExecutingAssembly());

            // InitializeComponent sets no Dock, so at this point the control is always docked to
            // Top; a host may still change Dock afterwards.
            if (this.Dock == DockStyle.None)
                this.Dock = DockStyle.Top;          // better than default of None

            // The designer leaves all three status buttons visible, so this call is what hides No
            // and Likely and puts on the green gradient.
            SetStatusMode(eEvviBexCompatible.Yes);

            // Runs after InitializeComponent, so it reworks the designer's Verdana font instead of
            // being overwritten by it.
            toolStrip1.Font = commonFont.ResetToCommonFontFamily(toolStrip1.Font);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(toolStripStatusDetail));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonImageForDetail = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNo = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelDetail = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonLikely = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonYes = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonImageForDetail,
            this.toolStripButtonNo,
            this.toolStripLabelDetail,
            this.toolStripButtonLikely,
            this.toolStripButtonYes});
            this.toolStrip1.Location = new System.Drawing.Point(0, 1);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip1.Size = new System.Drawing.Size(557, 25);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButtonImageForDetail
            // 
            this.toolStripButtonImageForDetail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonImageForDetail.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonImageForDetail.Image")));
            this.toolStripButtonImageForDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonImageForDetail.Name = "toolStripButtonImageForDetail";
            this.toolStripButtonImageForDetail.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonImageForDetail.Visible = false;
            // 
            // toolStripButtonNo
            // 
            this.toolStripButtonNo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonNo.BackColor = System.Drawing.Color.White;
            this.toolStripButtonNo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButtonNo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNo.Image")));
            this.toolStripButtonNo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNo.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripButtonNo.Name = "toolStripButtonNo";
            this.toolStripButtonNo.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.toolStripButtonNo.Size = new System.Drawing.Size(62, 25);
            this.toolStripButtonNo.Text = "NO ";
            this.toolStripButtonNo.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // toolStripLabelDetail
            // 
            this.toolStripLabelDetail.Margin = new System.Windows.Forms.Padding(27, 1, 0, 2);
            this.toolStripLabelDetail.Name = "toolStripLabelDetail";
            this.toolStripLabelDetail.Size = new System.Drawing.Size(157, 22);
            this.toolStripLabelDetail.Text = "Details displayed here.";
            // 
            // toolStripButtonLikely
            // 
            this.toolStripButtonLikely.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonLikely.BackColor = System.Drawing.Color.White;
            this.toolStripButtonLikely.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButtonLikely.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLikely.Image")));
            this.toolStripButtonLikely.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLikely.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripButtonLikely.Name = "toolStripButtonLikely";
            this.toolStripButtonLikely.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.toolStripButtonLikely.Size = new System.Drawing.Size(82, 25);
            this.toolStripButtonLikely.Text = "LIKELY";
            this.toolStripButtonLikely.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // toolStripButtonYes
            // 
            this.toolStripButtonYes.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonYes.BackColor = System.Drawing.Color.White;
            this.toolStripButtonYes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButtonYes.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonYes.Image")));
            this.toolStripButtonYes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonYes.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripButtonYes.Name = "toolStripButtonYes";
            this.toolStripButtonYes.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.toolStripButtonYes.Size = new System.Drawing.Size(64, 25);
            this.toolStripButtonYes.Text = "YES";
            this.toolStripButtonYes.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // toolStripStatusDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "toolStripStatusDetail";
            this.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.Size = new System.Drawing.Size(557, 56);
            this.Load += new System.EventHandler(this.toolStripStatusDetail_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Each listed case shows at most one status button and sets the strip background. It
        /// returns the button that was shown, or null for None and for any value outside the enum,
        /// so callers must check for null.
        /// </summary>
        public ToolStripButton SetStatusMode(eEvviBexCompatible setToState)
        {
            ToolStripButton btnToSetWithGradientImg = null;
            // Held before the switch so that it can be compared with, and then disposed after, the
            // new background.
            System.Drawing.Image oldGradient = toolStrip1.BackgroundImage;

            switch (setToState)
            {
                case eEvviBexCompatible.Yes:
                    {
                        toolStripButtonYes.Visible = true;
                        toolStripButtonLikely.Visible = false;
                        toolStripButtonNo.Visible = false;

                        toolStrip1.BackgroundImage = resourceManager.GetObject("greengradient") as System.Drawing.Image;

                        // Only the strip carries a gradient; the shown button has no background
                        // image of its own.
                        toolStripButtonYes.BackgroundImage = null;
                        btnToSetWithGradientImg = toolStripButtonYes;
                        break;
                    }
                case eEvviBexCompatible.No:
                    {
                        toolStripButtonYes.Visible = false;
                        toolStripButtonLikely.Visible = false;
                        toolStripButtonNo.Visible = true;

                        toolStrip1.BackgroundImage = resourceManager.GetObject("redgradient") as System.Drawing.Image;

                        toolStripButtonNo.BackgroundImage = null;
                        btnToSetWithGradientImg = toolStripButtonNo;
                        break;
                    }
                case eEvviBexCompatible.Likely:
                    {
                        toolStripButtonYes.Visible = false;
                        toolStripButtonLikely.Visible = true;
                        toolStripButtonNo.Visible = false;

                        toolStrip1.BackgroundImage = resourceManager.GetObject("yellowgradient") as System.Drawing.Image;

                        toolStripButtonLikely.BackgroundImage = null;
                        btnToSetWithGradientImg = toolStripButtonLikely;
                        break;
                    }
                // With no gradient the strip's White BackColor shows, and the null return makes
                // both wrappers do nothing more.
                case eEvviBexCompatible.None:
                    {
                        toolStripButtonYes.Visible = false;
                        toolStripButtonLikely.Visible = false;
                        toolStripButtonNo.Visible = false;

                        toolStrip1.BackgroundImage = null;
                        break;
                    }
                // Only reachable by casting an integer outside the enum. Visibility and background
                // are left as they were, so the old gradient is not disposed, and null is
                // returned.
                default:
                    {
                        MessageBox.Show("Error: Unsupported compatiblity status");
                        break;
                    }
            }

            // Each gradient is a new bitmap from the resources, so the one it replaces is freed.
            if (oldGradient != null && oldGradient != toolStrip1.BackgroundImage)
                oldGradient.Dispose();

            return btnToSetWithGradientImg;
        }

        /// <summary>
        /// The new text is kept on that button, because nothing resets it. For example, after (No,
        /// "X"), a later SetStatusMode(No) still shows "X".
        /// </summary>
        public void SetStatusMode(eEvviBexCompatible setToState, String overrideDefaultStatusText)
        {
            ToolStripButton btpWithGradient = null;

            btpWithGradient = SetStatusMode(setToState);

            if (btpWithGradient != null)
                btpWithGradient.Text = overrideDefaultStatusText;
        }

        /// <summary>
        /// Leaves the strip showing only the gradient of the given status, with no button. For None
        /// it does the same as the one-argument call.
        /// </summary>
        public void SetStatusModeHideStatusTextAndImage(eEvviBexCompatible setToState)
        {
            ToolStripButton btpWithGradient = null;

            btpWithGradient = SetStatusMode(setToState);

            if (btpWithGradient != null)
                btpWithGradient.Visible = false;
        }

        [Browsable(true)]
        public String DetailText
        {
            get { return toolStripLabelDetail.Text; }
            set
            {
                // A 75-character value shows its first 60 characters plus "..." (63 in all), and
                // the full text goes to the tooltip. A value of exactly 60 characters is shown
                // whole and the tooltip is cleared.
                int maxTextLength = 60;
                if (value.Length > maxTextLength)
                {

                    toolStripLabelDetail.Text = value.Substring(0, maxTextLength) + "...";
                    toolStripLabelDetail.ToolTipText = value;
                }
                else
                {
                    toolStripLabelDetail.Text = value;
                    toolStripLabelDetail.ToolTipText = "";
                }
            }
        }

        private void toolStripStatusDetail_Load(object sender, EventArgs e)
        {
            // better handling for when user control used elsewhere and doesn't host a container for height and width

            this.Height = toolStrip1.Height + this.Padding.Top + this.Padding.Bottom;
            // Taken once at load and not tracked after that, so the control needs a parent by the
            // time it loads. With the designer sizes the height becomes 25 + 1 + 0 = 26.
            this.Width = Parent.ClientSize.Width;
        }

    }
}
