/*
 * A user control that shows a one-row tool strip with a category label, one status button (YES,
 * LIKELY or NO) and expand/collapse buttons. The strip's background comes from one of three hidden
 * picture boxes, chosen by the status state. Clicking the strip toggles the visibility of the
 * controls that callers register with AddShowHideControl. The constructor builds the layout,
 * starts collapsed in the Yes state and swaps the strip's font family to the shared one. On Load,
 * the control shrinks to the strip's height and matches its parent's width.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace TelviLio
{
    public class toolStripStatusSummary : UserControl
    {
        /// <summary>
        /// Used only in the constructor, to rebuild toolStrip1's font with the shared family.
        /// </summary>
        readonly CommonFont commonFont;
        /// <summary>
        /// The three picture boxes stay hidden and serve only as holders of the background images
        /// that SetStatusMode copies onto toolStrip1.
        /// </summary>
        private PictureBox pictureBoxGreen;
        private PictureBox pictureBoxYellow;
        private PictureBox pictureBoxRed;
        private ResourceManager resourceManager;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabelCategory;
        private ToolStripButton toolStripButtonYes;
        private ToolStripButton toolStripButtonLikely;
        private ToolStripButton toolStripButtonNo;
        private ToolStripButton toolStripButtonExpandDetail;
        private ToolStripButton toolStripButtonCollapseDetail;
        private IContainer components;
        /// <summary>
        /// True while the registered controls are shown; ShowDetails and HideDetails set it, and
        /// toolStrip1_Click reads it to choose which way to toggle.
        /// </summary>
        bool bExpanded;
        /// <summary>
        /// Created in the constructor after InitializeComponent and before HideDetails runs, which
        /// iterates it.
        /// </summary>
        private ArrayList showHideControls;
        /// <summary>
        /// Captured after InitializeComponent so that MouseLeave can restore the colour that
        /// MouseHover replaces.
        /// </summary>
        private Color originalForeColor; 

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(toolStripStatusSummary));
             
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelCategory = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonCollapseDetail = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExpandDetail = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLikely = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonYes = new System.Windows.Forms.ToolStripButton();
            this.pictureBoxGreen = new System.Windows.Forms.PictureBox();
            this.pictureBoxYellow = new System.Windows.Forms.PictureBox();
            this.pictureBoxRed = new System.Windows.Forms.PictureBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYellow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRed)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStrip1.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelCategory,
            this.toolStripButtonCollapseDetail,
            this.toolStripButtonExpandDetail,
            this.toolStripButtonNo,
            this.toolStripButtonLikely,
            this.toolStripButtonYes});
            this.toolStrip1.Location = new System.Drawing.Point(0, 8);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip1.Size = new System.Drawing.Size(577, 26);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            this.toolStrip1.MouseHover += new EventHandler(toolStrip1_MouseHover);
            this.toolStrip1.MouseLeave += new EventHandler(toolStrip1_MouseLeave);
            this.toolStrip1.Click += new System.EventHandler(this.toolStrip1_Click);

            // 
            // toolStripLabelCategory
            // 
            this.toolStripLabelCategory.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripLabelCategory.Name = "toolStripLabelCategory";
            this.toolStripLabelCategory.Size = new System.Drawing.Size(115, 23);
            this.toolStripLabelCategory.Text = "CATEGORY";
            // 
            // toolStripButtonCollapseDetail
            // 
            this.toolStripButtonCollapseDetail.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonCollapseDetail.BackColor = System.Drawing.Color.White;
            this.toolStripButtonCollapseDetail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButtonCollapseDetail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCollapseDetail.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCollapseDetail.Image")));
            this.toolStripButtonCollapseDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCollapseDetail.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripButtonCollapseDetail.Name = "toolStripButtonCollapseDetail";
            this.toolStripButtonCollapseDetail.Size = new System.Drawing.Size(23, 26);
            this.toolStripButtonCollapseDetail.Text = "|";
            this.toolStripButtonCollapseDetail.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStripButtonCollapseDetail.ToolTipText = "Click to hide details.";
            this.toolStripButtonCollapseDetail.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripButtonCollapseDetail_MouseUp);
            this.toolStripButtonCollapseDetail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButtonCollapseDetail_MouseDown);
             this.toolStripButtonCollapseDetail.Click += new System.EventHandler(this.toolStripButtonCollapseDetail_Click);
            // 
            // toolStripButtonExpandDetail
            // 
            this.toolStripButtonExpandDetail.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonExpandDetail.BackColor = System.Drawing.Color.White;
            this.toolStripButtonExpandDetail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButtonExpandDetail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExpandDetail.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonExpandDetail.Image")));
            this.toolStripButtonExpandDetail.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButtonExpandDetail.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripButtonExpandDetail.Name = "toolStripButtonExpandDetail";
            this.toolStripButtonExpandDetail.Size = new System.Drawing.Size(23, 26);
            this.toolStripButtonExpandDetail.ToolTipText = "Click to show details.";
            this.toolStripButtonExpandDetail.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripButtonExpandDetail_MouseUp);
            this.toolStripButtonExpandDetail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButtonExpandDetail_MouseDown);
            this.toolStripButtonExpandDetail.Click += new System.EventHandler(this.toolStripButtonExpandDetail_Click);
            // 
            // toolStripButtonNo
            // 
            this.toolStripButtonNo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonNo.BackColor = System.Drawing.Color.White;
            this.toolStripButtonNo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButtonNo.Font = new System.Drawing.Font("Verdana", 12F);
            this.toolStripButtonNo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNo.Image")));
            this.toolStripButtonNo.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButtonNo.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripButtonNo.Name = "toolStripButtonNo";
            this.toolStripButtonNo.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.toolStripButtonNo.Size = new System.Drawing.Size(69, 26);
            this.toolStripButtonNo.Text = "NO ";
            this.toolStripButtonNo.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // toolStripButtonLikely
            // 
            this.toolStripButtonLikely.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonLikely.BackColor = System.Drawing.Color.White;
            this.toolStripButtonLikely.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButtonLikely.Font = new System.Drawing.Font("Verdana", 12F);
            this.toolStripButtonLikely.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLikely.Image")));
            this.toolStripButtonLikely.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLikely.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripButtonLikely.Name = "toolStripButtonLikely";
            this.toolStripButtonLikely.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.toolStripButtonLikely.Size = new System.Drawing.Size(95, 26);
            this.toolStripButtonLikely.Text = "LIKELY";
            this.toolStripButtonLikely.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // toolStripButtonYes
            // 
            this.toolStripButtonYes.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonYes.BackColor = System.Drawing.Color.White;
            this.toolStripButtonYes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButtonYes.Font = new System.Drawing.Font("Verdana", 12F);
            this.toolStripButtonYes.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonYes.Image")));
            this.toolStripButtonYes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonYes.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripButtonYes.Name = "toolStripButtonYes";
            this.toolStripButtonYes.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.toolStripButtonYes.Size = new System.Drawing.Size(69, 26);
            this.toolStripButtonYes.Text = "YES";
            this.toolStripButtonYes.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // pictureBoxGreen
            // 
            this.pictureBoxGreen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxGreen.BackgroundImage")));
            this.pictureBoxGreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxGreen.Location = new System.Drawing.Point(35, 78);
            this.pictureBoxGreen.Name = "pictureBoxGreen";
            this.pictureBoxGreen.Size = new System.Drawing.Size(502, 42);
            this.pictureBoxGreen.TabIndex = 1;
            this.pictureBoxGreen.TabStop = false;
            this.pictureBoxGreen.Visible = false;
            // 
            // pictureBoxYellow
            // 
            this.pictureBoxYellow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxYellow.BackgroundImage")));
            this.pictureBoxYellow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxYellow.Location = new System.Drawing.Point(35, 135);
            this.pictureBoxYellow.Name = "pictureBoxYellow";
            this.pictureBoxYellow.Size = new System.Drawing.Size(502, 42);
            this.pictureBoxYellow.TabIndex = 2;
            this.pictureBoxYellow.TabStop = false;
            this.pictureBoxYellow.Visible = false;
            // 
            // pictureBoxRed
            // 
            this.pictureBoxRed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxRed.BackgroundImage")));
            this.pictureBoxRed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxRed.Location = new System.Drawing.Point(35, 192);
            this.pictureBoxRed.Name = "pictureBoxRed";
            this.pictureBoxRed.Size = new System.Drawing.Size(502, 50);
            this.pictureBoxRed.TabIndex = 3;
            this.pictureBoxRed.TabStop = false;
            this.pictureBoxRed.Visible = false;
            // 
            // toolStripStatusSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pictureBoxRed);
            this.Controls.Add(this.pictureBoxYellow);
            this.Controls.Add(this.pictureBoxGreen);
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "toolStripStatusSummary";
            this.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.Size = new System.Drawing.Size(577, 290);
            this.Load += new System.EventHandler(this.toolStripStatusSummary_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYellow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void toolStripButtonCollapseDetail_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButtonExpandDetail_Click(object sender, EventArgs e)
        {
 
        }

        private void toolStripStatusSummary_Load(object sender, EventArgs e)
        {
            // Cuts off the picture boxes below the strip, e.g. 26 (designed strip height) + 8 (top
            // padding) + 0 = 34 instead of the designed 290.
            this.Height = this.toolStrip1.Height + this.Padding.Top + this.Padding.Bottom;
            this.Width = this.Parent.ClientSize.Width;
        }

        /// <summary>
        /// Shows exactly one status button and gives the strip the matching image, then returns
        /// that button so the caller can retitle it. None hides all three, clears the background
        /// and returns null; any other value shows a message box and returns null without changing
        /// the strip.
        /// </summary>
        private ToolStripButton SetStatusMode(eEvviBexCompatible setToState)
        {
            switch(setToState)
            {
                case eEvviBexCompatible.Yes:
                    toolStripButtonYes.Visible = true;
                    toolStripButtonLikely.Visible = false;
                    toolStripButtonNo.Visible = false;
                    toolStrip1.BackgroundImage = pictureBoxGreen.BackgroundImage;
                    return toolStripButtonYes;
                case eEvviBexCompatible.No:
                    toolStripButtonYes.Visible = false;
                    toolStripButtonLikely.Visible = false;
                    toolStripButtonNo.Visible = true;
                    toolStrip1.BackgroundImage = pictureBoxRed.BackgroundImage;
                    return toolStripButtonNo;
                case eEvviBexCompatible.Likely:
                    toolStripButtonYes.Visible = false;
                    toolStripButtonLikely.Visible = true;
                    toolStripButtonNo.Visible = false;
                    toolStrip1.BackgroundImage = pictureBoxYellow.BackgroundImage;
                    return toolStripButtonLikely;
                case eEvviBexCompatible.None:
                    toolStripButtonYes.Visible = false;
                    toolStripButtonLikely.Visible = false;
                    toolStripButtonNo.Visible = false;
                    toolStrip1.BackgroundImage = null;
                    return null;
                default:
                    MessageBox.Show("Error: Unsupported compatiblity status");
                    return null;
            }
        }

        /// <summary>
        /// Text set here stays on that button for later calls, because the private overload never
        /// resets Text; None or an unsupported state retitles nothing.
        /// </summary>
        public void SetStatusMode(eEvviBexCompatible setToState, string overrideDefaultStatusText)
        {
            ToolStripButton updatedButton = null;

            updatedButton = SetStatusMode(setToState);

            if (updatedButton != null)
            {
                updatedButton.Text = overrideDefaultStatusText;
            }
        }

        /// <summary>
        /// ArrayList accepts duplicates; a control added twice is simply set to the same visibility
        /// twice.
        /// </summary>
        public void AddShowHideControl(Control controlToAdd)
        {
            this.showHideControls.Add(controlToAdd);
        }
 
        public void ShowDetails()
        {
            // Suspending layout lets all the visibility changes be laid out once, at ResumeLayout.
            this.SuspendLayout();

            toolStripButtonCollapseDetail.Visible = true;
            toolStripButtonExpandDetail.Visible = false;
            // This also drops a full-text tooltip that CategoryText may have set for a truncated
            // category.
            toolStripLabelCategory.ToolTipText = "";
            foreach (Control c in this.showHideControls)
            {
                c.Visible = true;
            }

            bExpanded = true;

            this.ResumeLayout();
        }

        public void HideDetails()
        {
            this.SuspendLayout();

            toolStripButtonCollapseDetail.Visible = false;
            toolStripButtonExpandDetail.Visible = true;
            // Overwrites any full-text tooltip set by CategoryText.
            toolStripLabelCategory.ToolTipText = "Click to show details.";
            foreach (Control c in this.showHideControls)
            {
                c.Visible = false;
            }

            bExpanded = false;

            this.ResumeLayout();
        }

        /// <summary>
        /// Lets the designer's property grid show this property.
        /// </summary>
        [Browsable(true)]
        public string CategoryText
        {
            get { return this.toolStripLabelCategory.Text; }
            set
            {
                const int maxLabelLength = 45;

                // A 50-character value shows its first 45 characters plus "...", 48 in all, and
                // the full text moves to the tooltip.
                if (value.Length > maxLabelLength)
                {
                    this.toolStripLabelCategory.Text = value.Substring(0, maxLabelLength) + "...";
                    this.toolStripLabelCategory.ToolTipText = value;
                }
                else
                {
                    this.toolStripLabelCategory.Text = value;
                    this.toolStripLabelCategory.ToolTipText = "";
                }
            }
        }

        public toolStripStatusSummary()
        {
            this.commonFont = new CommonFont();

            // If any step fails, the partly built control is disposed before the exception is
            // rethrown.
            try
            {
                bExpanded = false;
                // Turns on double-buffered user painting to reduce flicker.
                this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
                InitializeComponent();
                originalForeColor = this.toolStrip1.ForeColor;

                resourceManager = new ResourceManager("TelviLio.toolStripStatusSummary", Assembly.GetExecutingAssembly());
                showHideControls = new ArrayList();

                // InitializeComponent never sets Dock, so a new control is docked to the top.
                if (this.Dock == DockStyle.None)
                {
                    this.Dock = DockStyle.Top;
                }

                // Order matters: showHideControls must exist before HideDetails, and the control
                // starts collapsed in the Yes state.
                HideDetails();
                SetStatusMode(eEvviBexCompatible.Yes);
                // Only the family changes, so the size stays 14.25 points; the three status
                // buttons keep their own 12-point fonts.
                this.toolStrip1.Font = commonFont.ResetToCommonFontFamily(this.toolStrip1.Font);
            }
            catch { base.Dispose(true); throw; }
        }

        private void toolStripButtonExpandDetail_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void toolStripButtonExpandDetail_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void toolStripButtonCollapseDetail_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void toolStripButtonCollapseDetail_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// A click anywhere on the strip toggles the details.
        /// </summary>
        private void toolStrip1_Click(object sender, EventArgs e)
        {
            if (bExpanded)
            {
                HideDetails();
            }
            else
            {
                ShowDetails();
            }
        }

        private void toolStrip1_MouseHover(object sender, EventArgs e)
        {
            // Highlights the strip text while the pointer rests over it.
            this.toolStrip1.ForeColor = Color.LightBlue;
        }

        private void toolStrip1_MouseLeave(object sender, EventArgs e)
        {
            this.toolStrip1.ForeColor = originalForeColor;
        }

        /// <summary>
        /// The components are disposed inside try so that base.Dispose still runs if that throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                        components.Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
