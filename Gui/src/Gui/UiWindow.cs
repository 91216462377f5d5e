/*
 * Windows Forms window that runs a hardware compatibility check and shows the result read from an
 * XML response file. When the form loads, it hides its buttons and result panels. When it is first
 * shown, it runs the check, optionally calling the wrapped native function first. It then parses
 * the response with EvviBexCompatibility. If the server's major version is higher than this
 * executable's, only an upgrade message is shown. Otherwise links go into the left panel, and
 * per-device, per-category and overall status controls go into the right panel, each category's
 * detail controls being registered with its summary control so they can be shown or hidden
 * together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections;
using Microsoft.Win32;
using System.Xml;
using System.Net;
using ColceteEngine;
using Colcete;
using System.Text;
using System.Net.NetworkInformation;
using System.Media;
using TelviLio;

namespace Gui
{
    public class UiWindow: System.Windows.Forms.Form
    {
        
        private System.Windows.Forms.PictureBox logo;
        private System.Collections.ArrayList summaryControls;
        private System.Collections.ArrayList detailControls;
        /// <summary>
        /// Path of the XML response to display; the special value "NA" means the native check must
        /// run first to produce the data.
        /// </summary>
        private string _responseFilePath;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Wraps the native callback; it is invoked only when the response path is "NA" and is
        /// disposed together with the form.
        /// </summary>
        private MAssessFunction fn = null;
        private Label statusLabel;
        private ProgressBar statusBar;
        private SplitContainer splitContainerLinksAndResponse;
        private LinkLabel linkLabelNordeRio;
        private PictureBox pictureBoxLogoProgress;
        private PictureBox pictureBoxClose;
        private PictureBox pictureBoxAbout;
        private PictureBox pictureBoxCheckAgain;
        /// <summary>
        /// Created in UiWindow_Load; every hover and leave handler dereferences it, so no link may
        /// raise those events before Load has run.
        /// </summary>
        private LinkLabelHighlighting llHighlighting;
        /// <summary>
        /// Wraps the native function pointer so RunEvviBexCompatibilityValidation can invoke it,
        /// and keeps the caller's response path instead of the default one.
        /// </summary>
        public unsafe UiWindow(boost.function* func, string responseFilePath)
        {
            fn = new MAssessFunction(func);
            _responseFilePath = responseFilePath;
            InitializeComponent();
        }
		
        /// <summary>
        /// Parameterless form used with a default MAssessFunction and a relative "./response.xml"
        /// path, which resolves against the process working directory.
        /// </summary>
        public UiWindow()
        {
            InitializeComponent();
            fn = new MAssessFunction();
            summaryControls = new ArrayList();
            detailControls = new ArrayList();
            _responseFilePath = "./response.xml";
        }
        public Label getStatusLabel()
        {
            return statusLabel;
        }
        public ProgressBar getStatusProgressBar()
        {
            return statusBar;
        }

        /// <summary>
        /// Releases designer components and then the native wrapper, but only on an explicit
        /// dispose; the finalizer path (disposing false) touches neither.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
                if (fn != null)
                    fn.Dispose();
            }
            base.Dispose( disposing );
        }

		/// <summary>
		/// Builds the fixed layout: the left panel holds the logo and a company link, and dynamic
		/// links are added later; the right panel scrolls and receives the status controls at run
		/// time. The progress logo, status label and progress bar start hidden. Layout is suspended
		/// while properties are set and resumed at the end so the form lays out only once.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiWindow));
            this.logo = new System.Windows.Forms.PictureBox();
            this.statusLabel = new System.Windows.Forms.Label();
            this.statusBar = new System.Windows.Forms.ProgressBar();
            this.splitContainerLinksAndResponse = new System.Windows.Forms.SplitContainer();
            this.linkLabelNordeRio = new System.Windows.Forms.LinkLabel();
            this.pictureBoxLogoProgress = new System.Windows.Forms.PictureBox();
            this.pictureBoxClose = new System.Windows.Forms.PictureBox();
            this.pictureBoxAbout = new System.Windows.Forms.PictureBox();
            this.pictureBoxCheckAgain = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).BeginInit();
            this.splitContainerLinksAndResponse.Panel1.SuspendLayout();
            this.splitContainerLinksAndResponse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogoProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAbout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckAgain)).BeginInit();
            this.SuspendLayout();
            // 
            // logo
            // 
            this.logo.BackColor = System.Drawing.Color.White;
            this.logo.Image = ((System.Drawing.Image)(resources.GetObject("logo.Image")));
            this.logo.ImageLocation = "";
            this.logo.Location = new System.Drawing.Point(13, 13);
            this.logo.Name = "logo";
            this.logo.Size = new System.Drawing.Size(257, 65);
            this.logo.TabIndex = 0;
            this.logo.TabStop = false;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.BackColor = System.Drawing.Color.Transparent;
            this.statusLabel.Location = new System.Drawing.Point(308, 195);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(47, 13);
            this.statusLabel.TabIndex = 3;
            this.statusLabel.Text = "Running";
            this.statusLabel.Visible = false;
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(311, 169);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(261, 23);
            this.statusBar.TabIndex = 4;
            this.statusBar.Visible = false;
            // 
            // splitContainerLinksAndResponse
            // 
            this.splitContainerLinksAndResponse.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerLinksAndResponse.Location = new System.Drawing.Point(12, 12);
            this.splitContainerLinksAndResponse.Name = "splitContainerLinksAndResponse";
            // 
            // splitContainerLinksAndResponse.Panel1
            // 
            this.splitContainerLinksAndResponse.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerLinksAndResponse.Panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainerLinksAndResponse.Panel1.BackgroundImage")));
            this.splitContainerLinksAndResponse.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainerLinksAndResponse.Panel1.Controls.Add(this.linkLabelNordeRio);
            this.splitContainerLinksAndResponse.Panel1.Controls.Add(this.logo);
            this.splitContainerLinksAndResponse.Panel1.Padding = new System.Windows.Forms.Padding(10);
            this.splitContainerLinksAndResponse.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainerLinksAndResponse_Panel1_Paint);
            // 
            // splitContainerLinksAndResponse.Panel2
            // 
            this.splitContainerLinksAndResponse.Panel2.AutoScroll = true;
            this.splitContainerLinksAndResponse.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerLinksAndResponse.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.splitContainerLinksAndResponse.Panel2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.splitContainerLinksAndResponse.Panel2.ClientSizeChanged += new System.EventHandler(this.splitContainerLinksAndResponse_Panel2_ClientSizeChanged);
            this.splitContainerLinksAndResponse.Size = new System.Drawing.Size(835, 467);
            this.splitContainerLinksAndResponse.SplitterDistance = 281;
            this.splitContainerLinksAndResponse.TabIndex = 6;
            // 
            // linkLabelNordeRio
            // 
            this.linkLabelNordeRio.AutoSize = true;
            this.linkLabelNordeRio.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelNordeRio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelNordeRio.LinkArea = new System.Windows.Forms.LinkArea(0, 29);
            this.linkLabelNordeRio.Location = new System.Drawing.Point(13, 422);
            this.linkLabelNordeRio.Name = "linkLabelNordeRio";
            this.linkLabelNordeRio.Size = new System.Drawing.Size(113, 20);
            this.linkLabelNordeRio.TabIndex = 4;
            this.linkLabelNordeRio.TabStop = true;
            this.linkLabelNordeRio.Text = "Obrotro System, Inc.";
            this.linkLabelNordeRio.UseCompatibleTextRendering = true;
            this.linkLabelNordeRio.MouseLeave += new System.EventHandler(this.linkLabelNordeRio_MouseLeave);
            this.linkLabelNordeRio.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelNordeRio_LinkClicked);
            this.linkLabelNordeRio.MouseHover += new System.EventHandler(this.linkLabelNordeRio_MouseHover);
            // 
            // pictureBoxLogoProgress
            // 
            this.pictureBoxLogoProgress.BackColor = System.Drawing.Color.White;
            this.pictureBoxLogoProgress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogoProgress.BackgroundImage")));
            this.pictureBoxLogoProgress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxLogoProgress.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogoProgress.InitialImage")));
            this.pictureBoxLogoProgress.Location = new System.Drawing.Point(311, 100);
            this.pictureBoxLogoProgress.Name = "pictureBoxLogoProgress";
            this.pictureBoxLogoProgress.Size = new System.Drawing.Size(261, 63);
            this.pictureBoxLogoProgress.TabIndex = 0;
            this.pictureBoxLogoProgress.TabStop = false;
            this.pictureBoxLogoProgress.Visible = false;
            // 
            // pictureBoxClose
            // 
            this.pictureBoxClose.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxClose.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxClose.Image")));
            this.pictureBoxClose.Location = new System.Drawing.Point(796, 481);
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.Size = new System.Drawing.Size(51, 30);
            this.pictureBoxClose.TabIndex = 8;
            this.pictureBoxClose.TabStop = false;
            this.pictureBoxClose.Click += new System.EventHandler(this.pictureBoxClose_Click);
            // 
            // pictureBoxAbout
            // 
            this.pictureBoxAbout.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxAbout.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAbout.Image")));
            this.pictureBoxAbout.Location = new System.Drawing.Point(739, 481);
            this.pictureBoxAbout.Name = "pictureBoxAbout";
            this.pictureBoxAbout.Size = new System.Drawing.Size(51, 30);
            this.pictureBoxAbout.TabIndex = 7;
            this.pictureBoxAbout.TabStop = false;
            this.pictureBoxAbout.Click += new System.EventHandler(this.pictureBoxAbout_Click);
            // 
            // pictureBoxCheckAgain
            // 
            this.pictureBoxCheckAgain.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCheckAgain.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCheckAgain.Image")));
            this.pictureBoxCheckAgain.Location = new System.Drawing.Point(641, 481);
            this.pictureBoxCheckAgain.Name = "pictureBoxCheckAgain";
            this.pictureBoxCheckAgain.Size = new System.Drawing.Size(92, 30);
            this.pictureBoxCheckAgain.TabIndex = 9;
            this.pictureBoxCheckAgain.TabStop = false;
            this.pictureBoxCheckAgain.Click += new System.EventHandler(this.pictureBoxCheckAgain_Click);
            // 
            // UiWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(81)))), ((int)(((byte)(114)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(859, 515);
            this.Controls.Add(this.pictureBoxLogoProgress);
            this.Controls.Add(this.pictureBoxCheckAgain);
            this.Controls.Add(this.pictureBoxClose);
            this.Controls.Add(this.pictureBoxAbout);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.splitContainerLinksAndResponse);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "UiWindow";
            this.Text = "XenClient Platform Check";
            this.Load += new System.EventHandler(this.UiWindow_Load);
            this.Shown += new System.EventHandler(this.UiWindow_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.logo)).EndInit();
            this.splitContainerLinksAndResponse.Panel1.ResumeLayout(false);
            this.splitContainerLinksAndResponse.Panel1.PerformLayout();
            this.splitContainerLinksAndResponse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogoProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAbout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckAgain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        /// <summary>
        /// Hides every action button and the results container so nothing can be clicked before the
        /// first check finishes.
        /// </summary>
        private void UiWindow_Load(object sender, EventArgs e)
        {
            pictureBoxAbout.Visible = false;
            pictureBoxClose.Visible = false;
            pictureBoxCheckAgain.Visible = false;
            
            splitContainerLinksAndResponse.Visible = false;

            // save foreground color used by all the linkLabel controls. Need to do this before highlighting works
            Color colorLinkLabel = linkLabelNordeRio.ForeColor;
            llHighlighting = new LinkLabelHighlighting(colorLinkLabel);
        }
        /// <summary>
        /// Starts the check only once the window is visible, so the progress controls it reveals
        /// can appear; the work runs on the UI thread.
        /// </summary>
        private void UiWindow_Shown(object sender, EventArgs e)
        {
            RunEvviBexCompatibilityValidation();
        }
        /// <summary>
        /// Shows the progress controls, then runs the native check only when the path is "NA"; any
        /// other path is read as an existing response file. Afterwards it hides the progress
        /// controls and renders the response. Because everything runs synchronously on the UI
        /// thread, the window does not handle input until this returns.
        /// </summary>
        private void RunEvviBexCompatibilityValidation()
        {
            statusLabel.Visible = true;
            statusBar.Visible = true;
            pictureBoxLogoProgress.Visible = true;
            // Exact, case-sensitive string match; a path such as "na" is treated as a file name.
            if (_responseFilePath == "NA")
            {
                fn.run();
            }
            statusLabel.Visible = false;
            statusBar.Visible = false;
            pictureBoxLogoProgress.Visible = false;
            splitContainerLinksAndResponse.Visible = true;
            DisplayXmlCompatibilityResponse();

            pictureBoxCheckAgain.Visible = false;
            pictureBoxClose.Visible = true;
            pictureBoxAbout.Visible = true;
        }
        /// <summary>
        /// Reduces the connectivity check to a single ICMP ping of the compatibility server.
        /// </summary>
        private bool checkInternetConnection()
        {
            return pingCompatibilityServer();
        }
        /// <summary>
        /// Returns true when the name resolves and false on any exception; the exception message
        /// goes to the console.
        /// </summary>
        private bool checkDnsResolution(string urlToCheck)
        {
            try{
                IPHostEntry hostEntry = Dns.GetHostEntry(urlToCheck);	
                return true;
            }catch (Exception ex){
                Console.WriteLine("Dns exception: {0}", ex.Message);
                return false;
            }
        }

        private bool pingCompatibilityServer()
        {
            return pingHost("nxr.vendor.example");
        }
        /// <summary>
        /// Sends one ICMP echo with a 32-byte ASCII payload, no fragmentation and a 4000 ms
        /// timeout. Every status other than Success, such as TimedOut, yields false, and any
        /// exception is logged to the console and yields false.
        /// </summary>
        private bool pingHost(string urlToPing)
        {
            try
            {
                Ping pingSender = new Ping();
                PingOptions options = new PingOptions();
                options.DontFragment = true;
                string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
                byte[] buffer = Encoding.ASCII.GetBytes(data);
                int timeout = 4000;
                PingReply reply = pingSender.Send(urlToPing, timeout, buffer, options);
                if (reply.Status == IPStatus.Success)
                    return true;
                else
                    return false;
            }
            catch (PingException pex)
            {
                Console.WriteLine("Ping exception: {0}", pex.Message);
                return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Ping exception: {0}", ex.Message);
                return false;
            }
        }
        private bool NeedNewEvviBexVersion(EvviBexCompatibility nxtpCompat)
        {
            string readyVersion;

            string compatibilityVersion = nxtpCompat.GetCompatiblityServerVersion();
            int nMajorVersionCompat = GetMajorVersionNumber(compatibilityVersion);

            readyVersion = GetEvviBexReadyVersion();
            int nMajorVersionCurrent = GetMajorVersionNumber(readyVersion);
            return (nMajorVersionCompat > nMajorVersionCurrent);
        }
        private int GetMajorVersionNumber(string sVersion)
        {
            int i = sVersion.IndexOf('.');
            return System.Convert.ToInt32(sVersion.Substring(0, i));
        }
        private string GetEvviBexReadyVersion()
        {
            string sVersion = null;
            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
            if (versionInfo != null)
            {
                sVersion = versionInfo.FileVersion; // 6.3.0,0
                sVersion = sVersion.Replace(',', '.');
            }
            return sVersion;
        }
        private void responseWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }
        private void buttonAbout_Click(object sender, EventArgs e)
        {
            AboutDialog about = new AboutDialog();
            about.Show();
        }

        private void backgroundWorkerChecking_DoWork(object sender, DoWorkEventArgs e)
        {
        }
        private void linkLabelNordeRio_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.vendor.example");
        }
        /// <summary>
        /// Shared click handler for the dynamic links; it opens the LinkData URL with the shell
        /// only if it parses as an absolute http or https URI, and ignores any other value
        /// silently.
        /// </summary>
        private void linkLabelOpenURl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = e.Link.LinkData as string;
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) &&
                (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }
        }

        /// <summary>
        /// Also attached to every dynamic link by createLink, so all links share one highlighting
        /// behaviour.
        /// </summary>
        private void linkLabelNordeRio_MouseHover(object sender, EventArgs e)
        {
            llHighlighting.HandleMouseHover(sender);
        }

        private void linkLabelNordeRio_MouseLeave(object sender, EventArgs e)
        {
            llHighlighting.HandleMouseLeave(sender);
        }
        /// <summary>
        /// Hides the container and suspends its layout while controls are added, so the panel lays
        /// out once at the end. On a parse error, or when an upgrade is required, the method
        /// returns with the container still hidden.
        /// </summary>
        private void DisplayXmlCompatibilityResponse()
        {
            EvviBexCompatibility nxtpCompat = null;

            splitContainerLinksAndResponse.Visible = false;
            splitContainerLinksAndResponse.SuspendLayout();
            try
            {
                nxtpCompat = new EvviBexCompatibility(_responseFilePath);
            }
            catch (XmlException xe)
            {
                MessageBox.Show(xe.Message, "Error");
                return;
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "Error");
                return;
            }
            // Version gate: with an upgrade required, no results are rendered at all.
            if (NeedNewEvviBexVersion(nxtpCompat))
            {
                MessageBox.Show(this, "Enhanced HCL server requires a client upgrade. " +
                                "Please download the latest XenClient Platform Check.", "XenClient Platform Check");
                pictureBoxCheckAgain.Visible = false;
                pictureBoxClose.Visible = true;
                pictureBoxAbout.Visible = true;
            }
            else
            {
                // Each category follows the same order: build its detail controls, then its
                // summary, register the details with the summary, and then collapse them. Adding
                // the controls in this order fixes their order in Panel2's collection, which
                // decides how docked controls stack. Overall status is added last.
                AddLinksFromResponse(nxtpCompat);
                IList<Control> audioDetails = AddDetailOfDevices(nxtpCompat, "Other", "Audio");
                IList<Control> diskDetails = AddDetailOfDevices(nxtpCompat, "Other", "Disk");
                TelviLio.toolStripStatusSummary other = AddSummary(nxtpCompat, "Other");
                AddDetailControlsToSummaryControlShowHideList(other, audioDetails);
                AddDetailControlsToSummaryControlShowHideList(other, diskDetails);
                other.HideDetails();

                IList<Control> networkDetails = AddDetailOfDevices(nxtpCompat, "Network", "Ethernet");
                TelviLio.toolStripStatusSummary network = AddSummary(nxtpCompat, "Network");
                AddDetailControlsToSummaryControlShowHideList(network, networkDetails);
                network.HideDetails();

                IList<Control> monitorDetails = AddDetailOfDevices(nxtpCompat, "Display", "Monitor");
                IList<Control> videoControllerDetails = AddDetailOfDevices(nxtpCompat, "Display", "Video");
                TelviLio.toolStripStatusSummary display = AddSummary(nxtpCompat, "Display");
                AddDetailControlsToSummaryControlShowHideList(display, monitorDetails);
                AddDetailControlsToSummaryControlShowHideList(display, videoControllerDetails);
                display.HideDetails();
                
                IList<Control> memoryDetails = AddDetailOfDevices(nxtpCompat, "Memory", "SDRAM");
                TelviLio.toolStripStatusSummary memory = AddSummary(nxtpCompat, "Memory");
                AddDetailControlsToSummaryControlShowHideList(memory, memoryDetails);
                memory.HideDetails();

                IList<Control> cpuDetails = AddDetailOfDevices(nxtpCompat, "CPU", "Processor");
                TelviLio.toolStripStatusSummary cpu = AddSummary(nxtpCompat, "CPU");
                AddDetailControlsToSummaryControlShowHideList(cpu, cpuDetails);
                cpu.HideDetails();
                
                AddOverallStatus(nxtpCompat);

                splitContainerLinksAndResponse.ResumeLayout(false);
                splitContainerLinksAndResponse.PerformLayout();
                splitContainerLinksAndResponse.Visible = true;
            }
        }
        /// <summary>
        /// Iterates as UserControl, so every element in the list must derive from UserControl or
        /// the cast throws at run time.
        /// </summary>
        private void AddDetailControlsToSummaryControlShowHideList(TelviLio.toolStripStatusSummary summaryControl,
                                                                   IList<Control> detailControls)
        {
            foreach(UserControl uc in detailControls)
            {
                summaryControl.AddShowHideControl(uc);
            }        
        }
        /// <summary>
        /// Fills the overall banner from the "Overall" category; the ref argument receives the
        /// message that is shown with the status. The banner is docked to the top of the right
        /// panel.
        /// </summary>
        private void AddOverallStatus(EvviBexCompatibility nxtpCompat)
        {
            TelviLio.toolStripStatusOverall statusOverall = new TelviLio.toolStripStatusOverall();
            string nxtpMessage = null;
            TelviLio.eEvviBexCompatible overallCompat;

            overallCompat = nxtpCompat.GetOverallCompatibility(ref nxtpMessage);
            statusOverall.SetStatusMode(overallCompat, nxtpMessage);
            
            // set overall message
            statusOverall.OverallText = nxtpCompat.GetCategoryDisplayText("Overall");
            statusOverall.ToolTipText = nxtpCompat.GetTagNote("Overall");

            //
            // toolStripStatusOverall1
            //
            statusOverall.Dock = System.Windows.Forms.DockStyle.Top;
            statusOverall.Location = new System.Drawing.Point(0, 0);
            statusOverall.Name = "toolStripStatusOverall1";
            statusOverall.Size = new System.Drawing.Size(524, 52);
            statusOverall.TabIndex = 0;
           
            this.splitContainerLinksAndResponse.Panel2.Controls.Add(statusOverall);
        }
        /// <summary>
        /// Creates a category summary whose status and message come from GetCompatibility for the
        /// tag, adds it to the right panel and returns it so the caller can attach detail controls.
        /// </summary>
        private TelviLio.toolStripStatusSummary AddSummary(EvviBexCompatibility nxtpCompat, string nameOfCategoryTag)
        {
            TelviLio.toolStripStatusSummary statusSummary = new TelviLio.toolStripStatusSummary();
            string nxtpMessage = null;
            statusSummary.SetStatusMode(nxtpCompat.GetCompatibility(nameOfCategoryTag, ref nxtpMessage), 
                                          nxtpMessage);
            // set display text
            string displayText = nxtpCompat.GetCategoryDisplayText(nameOfCategoryTag);
            // replace with & with && to show single &. Single & our underlines the character following it in a label control
            displayText = displayText.Replace("&", "&&");
            statusSummary.CategoryText = displayText;

            this.splitContainerLinksAndResponse.Panel2.Controls.Add(statusSummary);
            return statusSummary;
        }

        /// <summary>
        /// Builds one row per device, preceded by an extra neutral row when the device has a note,
        /// and ends with a subcategory header row. The returned list holds every control created,
        /// in the same order they were added to Panel2.
        /// </summary>
        private IList<Control> AddDetailOfDevices(EvviBexCompatibility nxtpCompat, string nameOfCategoryTag, string nameOfChildTag)
        {
            IList<Control> detailControls = new List<Control> ();
            IList<Device> devices = nxtpCompat.GetDevices(nameOfCategoryTag, nameOfChildTag);
            // Worst status wins, starting from Yes: any No forces No, and Likely downgrades only
            // Yes. For example, [Yes, Likely] gives Likely and [Likely, No, Yes] gives No.
            // Statuses other than No and Likely, and an empty device list, leave it at Yes.
            TelviLio.eEvviBexCompatible subCategoryStatusCode = TelviLio.eEvviBexCompatible.Yes;
            foreach(Device dev in devices)
            {
                if (!string.IsNullOrEmpty(dev.Note))
                {
                    // don't show status, always blue bullet
                    TelviLio.toolStripStatusDetail detailNote = new TelviLio.toolStripStatusDetail();
                    detailNote.SetStatusMode(TelviLio.eEvviBexCompatible.None);
                    // Escapes '&' for label display and writes the escaped text back into the
                    // device object itself.
                    dev.Note = dev.Note.Replace("&", "&&");          
                    detailNote.DetailText = dev.Note;                    
                    splitContainerLinksAndResponse.Panel2.Controls.Add(detailNote);
                    detailControls.Add(detailNote);
                }
                TelviLio.toolStripStatusDetail statusDetail = new TelviLio.toolStripStatusDetail();                
                
                TelviLio.eEvviBexCompatible statusCode = nxtpCompat.InterpretCompatibleStatus(dev.CompatibleStatusCode);
                if (statusCode == TelviLio.eEvviBexCompatible.No)
                {
                    subCategoryStatusCode = TelviLio.eEvviBexCompatible.No;
                }
                else if (statusCode == TelviLio.eEvviBexCompatible.Likely)
                {
                    if (subCategoryStatusCode == TelviLio.eEvviBexCompatible.Yes)
                        subCategoryStatusCode = TelviLio.eEvviBexCompatible.Likely;
                }

                statusDetail.SetStatusMode(statusCode, dev.CompatibleStatusText);

                // Display text falls back from Description to Caption to a fixed message; only the
                // field that is used gets escaped.
                if (!string.IsNullOrEmpty(dev.Description) )
                {
                    dev.Description = dev.Description.Replace("&", "&&");
                    statusDetail.DetailText = dev.Description;
                }
                else if (!string.IsNullOrEmpty(dev.Caption))
                {
                    dev.Caption = dev.Caption.Replace("&", "&&");
                    statusDetail.DetailText = dev.Caption;
                }
                else
                {
                    statusDetail.DetailText = "No description found.";
                }
                splitContainerLinksAndResponse.Panel2.Controls.Add(statusDetail);
                detailControls.Add(statusDetail);
            }
            // Added after its devices, so it is the last element of the returned list; its text
            // comes from the "category/child" display key, for example "Display/Monitor".
            TelviLio.toolStripStatusSubCategory statusSubCategory = new TelviLio.toolStripStatusSubCategory();
            statusSubCategory.SetStatusMode(subCategoryStatusCode);
            statusSubCategory.SubCategoryText = nxtpCompat.GetCategoryDisplayText(nameOfCategoryTag + "/" + nameOfChildTag);
            splitContainerLinksAndResponse.Panel2.Controls.Add(statusSubCategory);
            detailControls.Add(statusSubCategory);
            return detailControls;
        }
        /// <summary>
        /// Adds at most 7 links from the response to the left panel, named linkLabelDynamic0
        /// onward, and returns how many were added.
        /// </summary>
        private int AddLinksFromResponse(EvviBexCompatibility nxtpCompat)
        {
            IList<URLLinkInfo> urlLinks = nxtpCompat.GetLinks();
            int nLinks = 0;
            LinkLabel linkLabel;
            foreach (URLLinkInfo linkInfo in urlLinks)
            {
                int index;
                string name = "linkLabelDynamic" + (nLinks).ToString();
                index = nLinks++;
                linkLabel = createLink(name, index);
                linkLabel.Text = linkInfo.DisplayText;
                // The whole text is one link whose LinkData is the URL, which
                // linkLabelOpenURl_LinkClicked reads back.
                linkLabel.Links.Add(0, linkLabel.Text.Length, linkInfo.Url);
                splitContainerLinksAndResponse.Panel1.Controls.Add(linkLabel);
                // The check comes after the add, so the seventh link is still added before the
                // loop stops.
                if (nLinks >= 7)
                    break;
            }
            return nLinks;
        }
        private LinkLabel createLink(string name, int index)
        {
            LinkLabel linkLabel = new System.Windows.Forms.LinkLabel();
            linkLabel.AutoSize = true;
            linkLabel.BackColor = System.Drawing.Color.Transparent;
            linkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Rows are 35 px apart, starting at y = 90 below the logo; index 0 sits at y = 90 and
            // index 6 at y = 300.
            linkLabel.Location = new System.Drawing.Point(10, index * 35 + 90);
            linkLabel.Name = name;
            linkLabel.Size = new System.Drawing.Size(184, 16);
            linkLabel.TabIndex = index;
            linkLabel.TabStop = true;
            linkLabel.Text = "";
            linkLabel.MouseLeave += new System.EventHandler(linkLabelNordeRio_MouseLeave);
            linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabelOpenURl_LinkClicked);
            linkLabel.MouseHover += new System.EventHandler(linkLabelNordeRio_MouseHover);
            return linkLabel;
        }


        /// <summary>
        /// Subscribed in InitializeComponent; if this handler is removed, that event wiring must be
        /// removed too.
        /// </summary>
        private void splitContainerLinksAndResponse_Panel2_ClientSizeChanged(object sender, EventArgs e)
        {
        }
 

        private void splitContainerLinksAndResponse_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pictureBoxAbout_Click(object sender, EventArgs e)
        {
            AboutDialog about = new AboutDialog();
            about.Show();
        }

        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Repeats the whole check and rendering on the UI thread, including the native run when
        /// the path is "NA".
        /// </summary>
        private void pictureBoxCheckAgain_Click(object sender, EventArgs e)
        {
            RunEvviBexCompatibilityValidation();
        }
 	}
}
