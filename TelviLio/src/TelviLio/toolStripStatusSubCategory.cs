/*
 * Shows a subcategory name on a one-label strip docked to the top of its parent. The strip's
 * background gradient is colored by a compatibility status. There are no status buttons, so
 * SetStatusMode only swaps the background, through a resource manager that the constructor creates
 * first. The label setter cuts long names and puts the full name in the tooltip. On Load the
 * control sizes itself to the strip's height plus padding and to the parent's client width.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace TelviLio
{
    public class toolStripStatusSubCategory : UserControl
    {
        /// <summary>
        /// Reads the gradient images from this class's own resources; it must be assigned before
        /// the first SetStatusMode call.
        /// </summary>
        System.Resources.ResourceManager resourceManager;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabelSubCategory;
        private System.ComponentModel.Container components = null;

        public toolStripStatusSubCategory()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);    // for no quiver

            InitializeComponent();
            // Must come before SetStatusMode below, which reads the green gradient through this
            // manager.
            resourceManager = new System.Resources.ResourceManager("TelviLio.toolStripStatusSubCategory", System.Reflection.Assembly.GetExecutingAssembly());

            // InitializeComponent sets no Dock, so at this point the control is always docked to
            // Top.
            if (this.Dock == DockStyle.None)
                this.Dock = DockStyle.Top;      // default of None is not ideal.

            SetStatusMode(eEvviBexCompatible.Yes);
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelSubCategory = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStrip1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelSubCategory});
            this.toolStrip1.Location = new System.Drawing.Point(0, 1);
            this.toolStrip1.Margin = new System.Windows.Forms.Padding(3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(623, 25);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripLabelSubCategory
            // 
            this.toolStripLabelSubCategory.Margin = new System.Windows.Forms.Padding(17, 1, 0, 2);
            this.toolStripLabelSubCategory.Name = "toolStripLabelSubCategory";
            this.toolStripLabelSubCategory.Size = new System.Drawing.Size(117, 22);
            this.toolStripLabelSubCategory.Text = "Sub Category";
            // 
            // toolStripStatusSubCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "toolStripStatusSubCategory";
            this.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.Size = new System.Drawing.Size(623, 59);
            this.Load += new System.EventHandler(this.toolStripStatusSubCategory_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The result is always null, because this strip has no buttons to return. The return type
        /// only matches the detail strip's method.
        /// </summary>
        public ToolStripButton SetStatusMode(eEvviBexCompatible setToState)
        {
            ToolStripButton btnToSetWithGradientImg = null;
            System.Drawing.Image oldGradient = toolStrip1.BackgroundImage;

            switch (setToState)
            {
                case eEvviBexCompatible.Yes:
                    {
                        toolStrip1.BackgroundImage = resourceManager.GetObject("greengradient") as System.Drawing.Image;
                        break;
                    }
                case eEvviBexCompatible.No:
                    {
                        toolStrip1.BackgroundImage = resourceManager.GetObject("redgradient") as System.Drawing.Image;
                        break;
                    }
                case eEvviBexCompatible.Likely:
                    {
                        toolStrip1.BackgroundImage = resourceManager.GetObject("yellowgradient") as System.Drawing.Image;
                        break;
                    }
                case eEvviBexCompatible.None:
                    {
                        toolStrip1.BackgroundImage = null;
                        break;
                    }
                // Only reachable by casting an integer outside the enum; the background stays as
                // it was and is not disposed.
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

        [Browsable(true)]
        public String SubCategoryText
        {
            get { return toolStripLabelSubCategory.Text; }
            set
            {
                // A 70-character name shows its first 55 characters plus "..." (58 in all), and
                // the full name goes to the tooltip. A name of 55 characters or fewer is shown
                // whole and the tooltip is cleared.
                int maxTextLength = 55;
                if (value.Length > maxTextLength)
                {

                    toolStripLabelSubCategory.Text = value.Substring(0, maxTextLength) + "...";
                    toolStripLabelSubCategory.ToolTipText = value;
                }
                else
                {
                    toolStripLabelSubCategory.Text = value;
                    toolStripLabelSubCategory.ToolTipText = "";
                }
            }
        }

        private void toolStripStatusSubCategory_Load(object sender, EventArgs e)
        {
            // better handling for when user control used elsewhere and doesn't host a container for height and width

            this.Height = toolStrip1.Height + this.Padding.Top + this.Padding.Bottom;
            // Set once at load and needs a parent by then. The height becomes 25 + 1 + 0 = 26,
            // down from the designer's 59.
            this.Width = Parent.ClientSize.Width;
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }
    }
}
