/*
 * Shows two section images side by side in zoomable boxes above a read-only grid of summary rows.
 * The constructor takes both bitmaps and fills the grid from the run's summary.csv; a missing file
 * throws out of the constructor. Both boxes are fitted to their size only when the window is first
 * shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SlideSeqReader
{
    public class TwoSectionResults : Form
    {
        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Label label2;
        private Cyotek.Windows.Forms.ImageBox ImgGroup1;
        private Cyotek.Windows.Forms.ImageBox ImgGroup2;
        private DataGridView dgvSummary;

        public TwoSectionResults(Bitmap group1image, Bitmap group2image, string runId)
        {
            this.InitializeComponent();
            this.ImgGroup1.Image = group1image;
            this.ImgGroup2.Image = group2image;
            // summary.csv is where StartAnalysis told the script to write it: a header, then one
            // row per section.
            string[] lines = File.ReadAllLines(System.IO.Directory.GetCurrentDirectory() + "\\results\\" + runId + "\\summary.csv");
            // An empty file makes lines[0] throw here. The raw header text names each column, and
            // its quote-trimmed form becomes the heading.
            foreach (string column in lines[0].Split(','))
                this.dgvSummary.Columns.Add(column, column.Trim('"'));
            for (int i = 1; i < lines.Length; ++i)
                this.dgvSummary.Rows.Add(Array.ConvertAll(lines[i].Split(','), value => value.Trim('"')));
        }

        /// <summary>
        /// Fitting waits for Shown because only then has the table layout given each box the final
        /// ClientSize that ZoomToFit divides by.
        /// </summary>
        private void TwoSectionResults_Shown(object sender, EventArgs e)
        {
            this.ImgGroup1.ZoomToFit();
            this.ImgGroup2.ZoomToFit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.ImgGroup1 = new Cyotek.Windows.Forms.ImageBox();
            this.ImgGroup2 = new Cyotek.Windows.Forms.ImageBox();
            this.dgvSummary = new DataGridView();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel1.Controls.Add((Control)this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add((Control)this.label2, 1, 0);
            this.tableLayoutPanel1.Controls.Add((Control)this.ImgGroup1, 0, 1);
            this.tableLayoutPanel1.Controls.Add((Control)this.ImgGroup2, 1, 1);
            this.tableLayoutPanel1.Controls.Add((Control)this.dgvSummary, 0, 2);
            this.tableLayoutPanel1.SetColumnSpan((Control)this.dgvSummary, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 60f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 40f));
            this.tableLayoutPanel1.TabIndex = 0;
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label1.Name = "label1";
            this.label1.Text = "Section 1";
            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label2.Name = "label2";
            this.label2.Text = "Section 2";
            this.ImgGroup1.Dock = DockStyle.Fill;
            this.ImgGroup1.Name = "ImgGroup1";
            this.ImgGroup2.Dock = DockStyle.Fill;
            this.ImgGroup2.Name = "ImgGroup2";
            this.dgvSummary.AllowUserToAddRows = false;
            this.dgvSummary.Dock = DockStyle.Fill;
            this.dgvSummary.Name = "dgvSummary";
            this.dgvSummary.ReadOnly = true;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add((Control)this.tableLayoutPanel1);
            this.Name = "TwoSectionResults";
            this.Text = "Inter-region Comparison Results";
            this.Shown += new EventHandler(this.TwoSectionResults_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
