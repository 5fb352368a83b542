/*
 * Renders a point table as a coloured dot image and lets the user crop two rectangular sections
 * from it, then runs an external Rscript job on those sections. ImageVisualize reads the CSV once
 * to size a square canvas, and GenerateImage reads it again to paint each displayed row as a
 * square dot. The crop toggles decide which section a rectangle selection on the main image
 * updates, and ImgOriginal_Selected stores that section's pixel bounds and preview bitmap.
 * StartAnalysis passes both sets of bounds and the displayed cell types to the script, waits for
 * it to exit, and opens TwoSectionResults if a CSV appeared. Every method shares the colour map,
 * display map, dot size and bounds fields.
 */
using SlideSeqReader.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace SlideSeqReader
{
    public class TwoSectionsSelect : Form
    {
        /// <summary>
        /// Both maps are keyed by the fourth CSV column; GenerateImage looks up every row's key, so
        /// a key missing from either map throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, Color> color_array = null;
        private Dictionary<string, bool> display_array = null;
        /// <summary>
        /// Each displayed point paints a (dotsize+1) by (dotsize+1) square, so a dotsize of 2
        /// paints 3x3 pixels.
        /// </summary>
        private int dotsize;
        private string filename;
        private int imagesize;
        /// <summary>
        /// The click handlers keep at most one of these flags true, so a selection updates only one
        /// section.
        /// </summary>
        private bool IsGroupOne;
        private bool IsGroupTwo;
        /// <summary>
        /// Section bounds are in bitmap pixels and go straight into the script arguments; they stay
        /// 0 until a section is first selected and are not reset when the image is redrawn.
        /// </summary>
        private int g1_x1;
        private int g1_x2;
        private int g1_y1;
        private int g1_y2;
        private int g2_x1;
        private int g2_x2;
        private int g2_y1;
        private int g2_y2;
        /// <summary>
        /// These crops are kept only so StartAnalysis can hand them to the results window.
        /// </summary>
        private Bitmap group1image;
        private Bitmap group2image;
        private IContainer components = null;
        private Ribbon ribbon1;
        private RibbonTab ribbonTab1;
        private RibbonPanel ribbonPanel1;
        private RibbonPanel ribbonPanel2;
        private RibbonPanel ribbonPanel3;
        private RibbonButton btnSelectCellType;
        private RibbonButton btnSelectGroup1;
        private RibbonButton btnSelectGroup2;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Panel panel1;
        private Button btnBigRun;
        private Cyotek.Windows.Forms.ImageBox ImgOriginal;
        private Cyotek.Windows.Forms.ImageBox ImgGroup1;
        private Cyotek.Windows.Forms.ImageBox ImgGroup2;
        private RibbonPanel ribbonPanel4;
        private RibbonButton btnRun;

        /// <summary>
        /// A selection is ignored unless one of the two crop modes is switched on.
        /// </summary>
        private void ImgOriginal_Selected(object sender, EventArgs e)
        {
            if (!this.IsGroupOne && !this.IsGroupTwo)
                return;
            RectangleF sourceImageRegion = this.ImgOriginal.GetSourceImageRegion();
            // Convert.ToInt32 rounds the size but the bounds below truncate; for X 10.6 and Width
            // 20.5 the crop is 20 pixels wide while x1 is 10 and x2 is 31.
            Bitmap bitmap = new Bitmap(Convert.ToInt32(sourceImageRegion.Width), Convert.ToInt32(sourceImageRegion.Height));
            using (Graphics graphics = Graphics.FromImage(bitmap))
                graphics.DrawImage(this.ImgOriginal.Image, 0.0f, 0.0f, sourceImageRegion, GraphicsUnit.Pixel);
            if (this.IsGroupOne)
            {
                this.g1_x1 = (int)sourceImageRegion.X;
                this.g1_y1 = (int)sourceImageRegion.Y;
                this.g1_x2 = (int)(sourceImageRegion.X + sourceImageRegion.Width);
                this.g1_y2 = (int)(sourceImageRegion.Y + sourceImageRegion.Height);
                // The same bitmap object is shown in the preview and kept in the field.
                this.ImgGroup1.Image = bitmap;
                this.ImgGroup1.ZoomToFit();
                this.group1image = bitmap;
            }
            if (this.IsGroupTwo)
            {
                this.g2_x1 = (int)sourceImageRegion.X;
                this.g2_y1 = (int)sourceImageRegion.Y;
                this.g2_x2 = (int)(sourceImageRegion.X + sourceImageRegion.Width);
                this.g2_y2 = (int)(sourceImageRegion.Y + sourceImageRegion.Height);
                this.ImgGroup2.Image = bitmap;
                this.ImgGroup2.ZoomToFit();
                this.group2image = bitmap;
            }
            // Both previews must hold an image and CalChecked.countChecked must return 2 for
            // either run button to be enabled; any other selection result disables both.
            if (this.ImgGroup1.Image != null && this.ImgGroup2.Image != null && CalChecked.countChecked(this.display_array) == 2)
            {
                this.btnBigRun.Enabled = true;
                this.btnRun.Enabled = true;
            }
            else
            {
                this.btnRun.Enabled = false;
                this.btnBigRun.Enabled = false;
            }
        }

        private void btnSelectGroup1_Click(object sender, EventArgs e)
        {
            // Clicking the active toggle only switches it off; switching group 1 on also switches
            // group 2 off.
            if (this.IsGroupOne)
            {
                this.btnSelectGroup1.Image = Resources.crop_unchecked_32;
                this.IsGroupOne = false;
            }
            else
            {
                this.btnSelectGroup1.Image = Resources.crop_checked_32;
                this.IsGroupOne = true;
                this.btnSelectGroup2.Image = Resources.crop_unchecked_32;
                this.IsGroupTwo = false;
            }
        }

        private void btnSelectGroup2_Click(object sender, EventArgs e)
        {
            // Mirrors the group 1 toggle, switching group 1 off when group 2 is switched on.
            if (this.IsGroupTwo)
            {
                this.btnSelectGroup2.Image = Resources.crop_unchecked_32;
                this.IsGroupTwo = false;
            }
            else
            {
                this.btnSelectGroup2.Image = Resources.crop_checked_32;
                this.IsGroupTwo = true;
                this.btnSelectGroup1.Image = Resources.crop_unchecked_32;
                this.IsGroupOne = false;
            }
        }

        private void btnSelectCellType_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current settings, and the fields change only on OK; the
            // redraw that follows clears both previews and disables running.
            using (SelectCellTypesForTwoSections dialog = new SelectCellTypesForTwoSections(this.dotsize, this.color_array, this.display_array))
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                this.dotsize = dialog.dotsize;
                this.color_array = dialog.color_array;
                this.display_array = dialog.display_array;
                this.GenerateImage();
            }
        }

        private void btnBigRun_Click(object sender, EventArgs e) => this.StartAnalysis();

        private void btnRun_Click(object sender, EventArgs e) => this.StartAnalysis();

        public TwoSectionsSelect(
          string imagefile,
          Dictionary<string, Color> _colorarray,
          Dictionary<string, bool> _displayarray,
          int _dotsize)
        {
            // Controls must exist and filename must be set before ImageVisualize, because
            // GenerateImage draws into them.
            this.InitializeComponent();
            this.filename = imagefile;
            this.color_array = _colorarray;
            this.display_array = _displayarray;
            this.dotsize = _dotsize;
            this.ImageVisualize(this.filename);
        }

        private void StartAnalysis()
        {
            if (this.filename == null)
                return;
            // Every path is built from the current working directory, so the results, R and script
            // folders must sit under it.
            string currentDirectory = System.IO.Directory.GetCurrentDirectory();
            string resultsFolder = currentDirectory + "\\results\\";
            string rscriptPath = currentDirectory + "\\R\\bin\\Rscript.exe";
            string scriptFolder = currentDirectory + "\\R\\library\\ssq\\";
            // The timestamp has one-second resolution and names both the results subfolder and the
            // run passed to the script and the results window.
            string runId = DateTime.Now.ToString("MMddyyyy-HHmmss", CultureInfo.InvariantCulture);
            string cellTypes = "";
            // Each shown cell type becomes its own trailing argument, quoted and in dictionary order.
            foreach (KeyValuePair<string, bool> cellType in this.display_array)
            {
                if (cellType.Value)
                    cellTypes = cellTypes + " \"" + cellType.Key + "\"";
            }
            try
            {
                string path = resultsFolder + runId;
                if (!System.IO.Directory.Exists(path))
                    System.IO.Directory.CreateDirectory(path);
                using (Process process = new Process())
                {
                    ProcessStartInfo processStartInfo = new ProcessStartInfo();
                    processStartInfo.FileName = rscriptPath;
                    processStartInfo.WorkingDirectory = currentDirectory;
                    // Arguments in order: script path, working directory, data file, run id,
                    // section 1 x1 y1 x2 y2, section 2 x1 y1 x2 y2, then the quoted cell types.
                    processStartInfo.Arguments = "\"" + scriptFolder + "point.twosection.interface.R\" \"" + currentDirectory + "\" \"" + this.filename + "\" " + runId + " " + this.g1_x1.ToString() + " " + this.g1_y1.ToString() + " " + this.g1_x2.ToString() + " " + this.g1_y2.ToString() + " " + this.g2_x1.ToString() + " " + this.g2_y1.ToString() + " " + this.g2_x2.ToString() + " " + this.g2_y2.ToString() + cellTypes;
                    process.StartInfo = processStartInfo;
                    process.Start();
                    // The form's thread blocks here until Rscript exits.
                    process.WaitForExit();
                    // Success is judged only by at least one CSV in the run folder; the process
                    // exit code is not read.
                    if (System.IO.Directory.GetFiles(path, "*.csv").Length != 0)
                    {
                        if (MessageBox.Show("Now you may view the results", "Success: your job has completed", MessageBoxButtons.OK) != DialogResult.OK)
                            return;
                        new TwoSectionResults(this.group1image, this.group2image, runId).Show();
                    }
                    else
                        MessageBox.Show("No result generated, please check your file and re-run the tool", "Job Failed!");
                }
            }
            catch
            {
                // Any exception, such as Rscript failing to start or the folder not being created,
                // shows the same failure message.
                MessageBox.Show("No result generated, please check your file and re-run the tool", "Job Failed!");
            }
        }

        /// <summary>
        /// The first pass skips the header row, truncates columns 1 and 2 to ints, and keeps the
        /// largest value of either axis for a square canvas.
        /// </summary>
        private void ImageVisualize(string filename)
        {
            int maxCoordinate = 0;
            using (StreamReader streamReader = new StreamReader(filename))
            {
                streamReader.ReadLine();
                string line = streamReader.ReadLine();
                while (line != null)
                {
                    string[] fields = line.Split(',');
                    int x = (int)float.Parse(fields[1], CultureInfo.InvariantCulture);
                    int y = (int)float.Parse(fields[2], CultureInfo.InvariantCulture);
                    if (x > maxCoordinate)
                        maxCoordinate = x;
                    if (y > maxCoordinate)
                        maxCoordinate = y;
                    line = streamReader.ReadLine();
                }
                streamReader.Close();
            }
            // The 100-pixel margin lets dots at the largest coordinate fit while dotsize is at
            // most 99; with a largest value of 4120 the canvas is 4220 square.
            this.imagesize = maxCoordinate + 100;
            this.GenerateImage();
        }

        private void GenerateImage()
        {
            // The previous bitmap is disposed before a new one replaces it.
            this.ImgOriginal.Image?.Dispose();
            this.ImgOriginal.Image = null;
            Bitmap bitmap = new Bitmap(this.imagesize, this.imagesize);
            using (StreamReader streamReader = new StreamReader(this.filename))
            {
                streamReader.ReadLine();
                string line = streamReader.ReadLine();
                while (line != null)
                {
                    string[] fields = line.Split(',');
                    int x = (int)float.Parse(fields[1], CultureInfo.InvariantCulture);
                    int y = (int)float.Parse(fields[2], CultureInfo.InvariantCulture);
                    string key = fields[3];
                    // Rows whose cell type is hidden are read but not drawn.
                    if (this.display_array[key])
                    {
                        // Both loops include dotsize, giving the (dotsize+1)-wide square; a
                        // negative coordinate makes SetPixel throw.
                        for (int dx = 0; dx <= this.dotsize; ++dx)
                        {
                            for (int dy = 0; dy <= this.dotsize; ++dy)
                                bitmap.SetPixel(x + dx, y + dy, this.color_array[key]);
                        }
                    }
                    line = streamReader.ReadLine();
                }
                streamReader.Close();
            }
            this.ImgOriginal.Image = bitmap;
            // The selection mode becomes Zoom here, replacing the Rectangle mode set in
            // InitializeComponent.
            this.ImgOriginal.SelectionMode = Cyotek.Windows.Forms.ImageBoxSelectionMode.Zoom;
            this.ImgOriginal.AllowClickZoom = true;
            this.ImgOriginal.Refresh();
            this.btnSelectCellType.Enabled = true;
            this.btnSelectGroup1.Enabled = true;
            this.btnSelectGroup2.Enabled = true;
            // Any redraw empties both previews and disables running, so both sections must be
            // selected again.
            this.ImgGroup1.Image = null;
            this.ImgGroup1.Refresh();
            this.ImgGroup2.Image = null;
            this.ImgGroup2.Refresh();
            this.btnRun.Enabled = false;
            this.btnBigRun.Enabled = false;
        }

        /// <summary>
        /// Releases designer components before base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a ribbon with four panels and a three-column table: the main image spans four
        /// rows on the left, and the two previews and the run button sit on the right; cell-type
        /// selection and both run buttons start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(TwoSectionsSelect));
            this.ribbon1 = new Ribbon();
            this.ribbonTab1 = new RibbonTab();
            this.ribbonPanel1 = new RibbonPanel();
            this.btnSelectCellType = new RibbonButton();
            this.ribbonPanel2 = new RibbonPanel();
            this.btnSelectGroup1 = new RibbonButton();
            this.ribbonPanel3 = new RibbonPanel();
            this.btnSelectGroup2 = new RibbonButton();
            this.ribbonPanel4 = new RibbonPanel();
            this.btnRun = new RibbonButton();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.panel1 = new Panel();
            this.btnBigRun = new Button();
            this.ImgOriginal = new Cyotek.Windows.Forms.ImageBox();
            this.ImgGroup1 = new Cyotek.Windows.Forms.ImageBox();
            this.ImgGroup2 = new Cyotek.Windows.Forms.ImageBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.ribbon1.CaptionBarVisible = false;
            this.ribbon1.CausesValidation = false;
            this.ribbon1.Font = new System.Drawing.Font("Segoe UI", 9f);
            this.ribbon1.Location = new System.Drawing.Point(0, 0);
            this.ribbon1.Minimized = false;
            this.ribbon1.Name = "ribbon1";
            this.ribbon1.OrbDropDown.BorderRoundness = 8;
            this.ribbon1.OrbDropDown.Location = new System.Drawing.Point(0, 0);
            this.ribbon1.OrbDropDown.Name = "";
            this.ribbon1.OrbDropDown.Size = new System.Drawing.Size(527, 447);
            this.ribbon1.OrbDropDown.TabIndex = 0;
            this.ribbon1.OrbImage = (Image)null;
            this.ribbon1.RibbonTabFont = new System.Drawing.Font("Trebuchet MS", 9f);
            this.ribbon1.Size = new System.Drawing.Size(1066, 134);
            this.ribbon1.TabIndex = 0;
            this.ribbon1.Tabs.Add(this.ribbonTab1);
            this.ribbon1.TabsMargin = new Padding(12, 2, 20, 0);
            this.ribbon1.Text = "ribbon1";
            this.ribbon1.ThemeColor = RibbonTheme.Blue;
            this.ribbonTab1.Panels.Add(this.ribbonPanel1);
            this.ribbonTab1.Panels.Add(this.ribbonPanel2);
            this.ribbonTab1.Panels.Add(this.ribbonPanel3);
            this.ribbonTab1.Panels.Add(this.ribbonPanel4);
            this.ribbonTab1.Text = "Inter-region Comparison";
            this.ribbonPanel1.ButtonMoreVisible = false;
            this.ribbonPanel1.Items.Add((RibbonItem)this.btnSelectCellType);
            this.ribbonPanel1.Text = "Select Cell Type";
            this.btnSelectCellType.Enabled = false;
            this.btnSelectCellType.Image = (Image)Resources.settings_32;
            this.btnSelectCellType.SmallImage = (Image)componentResourceManager.GetObject("btnSelectCellType.SmallImage");
            this.btnSelectCellType.Text = "";
            this.btnSelectCellType.Click += new EventHandler(this.btnSelectCellType_Click);
            this.ribbonPanel2.ButtonMoreVisible = false;
            this.ribbonPanel2.Items.Add((RibbonItem)this.btnSelectGroup1);
            this.ribbonPanel2.Text = "Select Section 1";
            this.btnSelectGroup1.Image = (Image)Resources.crop_unchecked_32;
            this.btnSelectGroup1.SmallImage = (Image)componentResourceManager.GetObject("btnSelectGroup1.SmallImage");
            this.btnSelectGroup1.Text = "";
            this.btnSelectGroup1.Click += new EventHandler(this.btnSelectGroup1_Click);
            this.ribbonPanel3.ButtonMoreVisible = false;
            this.ribbonPanel3.Items.Add((RibbonItem)this.btnSelectGroup2);
            this.ribbonPanel3.Text = "Select Section 2";
            this.btnSelectGroup2.Image = (Image)Resources.crop_unchecked_32;
            this.btnSelectGroup2.SmallImage = (Image)componentResourceManager.GetObject("btnSelectGroup2.SmallImage");
            this.btnSelectGroup2.Text = "";
            this.btnSelectGroup2.Click += new EventHandler(this.btnSelectGroup2_Click);
            this.ribbonPanel4.ButtonMoreVisible = false;
            this.ribbonPanel4.Items.Add((RibbonItem)this.btnRun);
            this.ribbonPanel4.Text = "Run";
            this.btnRun.Enabled = false;
            this.btnRun.Image = (Image)Resources.run_32;
            this.btnRun.SmallImage = (Image)componentResourceManager.GetObject("btnRun.SmallImage");
            this.btnRun.Text = "";
            this.btnRun.Click += new EventHandler(this.btnRun_Click);
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 64f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34f));
            this.tableLayoutPanel1.Controls.Add((Control)this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add((Control)this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add((Control)this.label3, 2, 2);
            this.tableLayoutPanel1.Controls.Add((Control)this.panel1, 2, 4);
            this.tableLayoutPanel1.Controls.Add((Control)this.ImgOriginal, 0, 1);
            this.tableLayoutPanel1.Controls.Add((Control)this.ImgGroup1, 2, 1);
            this.tableLayoutPanel1.Controls.Add((Control)this.ImgGroup2, 2, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 134);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 5f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 40f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 5f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 40f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10f));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1066, 588);
            this.tableLayoutPanel1.TabIndex = 1;
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Image";
            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label2.Location = new System.Drawing.Point(706, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "Section 1";
            this.label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label3.Location = new System.Drawing.Point(706, 274);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 19);
            this.label3.TabIndex = 2;
            this.label3.Text = "Section 2";
            this.panel1.Controls.Add((Control)this.btnBigRun);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(706, 531);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(357, 54);
            this.panel1.TabIndex = 3;
            this.btnBigRun.Enabled = false;
            this.btnBigRun.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btnBigRun.Location = new System.Drawing.Point(3, 3);
            this.btnBigRun.Name = "btnBigRun";
            this.btnBigRun.Size = new System.Drawing.Size(151, 42);
            this.btnBigRun.TabIndex = 0;
            this.btnBigRun.Text = "Run Analysis";
            this.btnBigRun.UseVisualStyleBackColor = true;
            this.btnBigRun.Click += new EventHandler(this.btnBigRun_Click);
            this.ImgOriginal.Dock = DockStyle.Fill;
            this.ImgOriginal.GridDisplayMode = Cyotek.Windows.Forms.ImageBoxGridDisplayMode.None;
            this.ImgOriginal.GridScale = Cyotek.Windows.Forms.ImageBoxGridScale.None;
            this.ImgOriginal.Location = new System.Drawing.Point(3, 32);
            this.ImgOriginal.Name = "ImgOriginal";
            this.tableLayoutPanel1.SetRowSpan((Control)this.ImgOriginal, 4);
            this.ImgOriginal.SelectionMode = Cyotek.Windows.Forms.ImageBoxSelectionMode.Rectangle;
            this.ImgOriginal.Size = new System.Drawing.Size(676, 553);
            this.ImgOriginal.TabIndex = 4;
            this.ImgOriginal.Zoom = 25;
            this.ImgOriginal.Selected += new EventHandler<EventArgs>(this.ImgOriginal_Selected);
            this.ImgGroup1.Dock = DockStyle.Fill;
            this.ImgGroup1.GridDisplayMode = Cyotek.Windows.Forms.ImageBoxGridDisplayMode.None;
            this.ImgGroup1.GridScale = Cyotek.Windows.Forms.ImageBoxGridScale.None;
            this.ImgGroup1.Location = new System.Drawing.Point(706, 32);
            this.ImgGroup1.Name = "ImgGroup1";
            this.ImgGroup1.Size = new System.Drawing.Size(357, 229);
            this.ImgGroup1.TabIndex = 5;
            this.ImgGroup2.Dock = DockStyle.Fill;
            this.ImgGroup2.GridDisplayMode = Cyotek.Windows.Forms.ImageBoxGridDisplayMode.None;
            this.ImgGroup2.Location = new System.Drawing.Point(706, 296);
            this.ImgGroup2.Name = "ImgGroup2";
            this.ImgGroup2.Size = new System.Drawing.Size(357, 229);
            this.ImgGroup2.TabIndex = 6;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1066, 722);
            this.Controls.Add((Control)this.tableLayoutPanel1);
            this.Controls.Add((Control)this.ribbon1);
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.Name = "TwoSectionsSelect";
            this.Text = "Inter-region Comparison Analysis";
            this.WindowState = FormWindowState.Maximized;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
