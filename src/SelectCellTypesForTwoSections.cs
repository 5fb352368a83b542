/*
 * A modal dialog lists each cell type with a colour swatch and a check box for whether it is
 * shown. It lets the user recolour the selected type and pick a dot size from 0 to 20. The caller
 * passes the dot size, colours and flags in and reads the public fields back once the dialog
 * closes. A colour change goes into color_array as soon as it is picked, while the shown flags and
 * the dot size are written only by the OK handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SlideSeqReader
{
    public class SelectCellTypesForTwoSections : Form
    {
        public int dotsize;
        public Dictionary<string, Color> color_array;
        public Dictionary<string, bool> display_array;
        private IContainer components = null;
        private ListView lvCellTypes;
        private ColumnHeader colCellType;
        private ColumnHeader colColor;
        private Button btnColor;
        private Label label1;
        private NumericUpDown numDotSize;
        private Button btnOK;
        private Button btnCancel;
        private ColorDialog colorDialog1;

        public SelectCellTypesForTwoSections(
          int _dotsize,
          Dictionary<string, Color> _colorarray,
          Dictionary<string, bool> _displayarray)
        {
            this.InitializeComponent();
            // The dialog works on copies, so Cancel leaves the caller's choice as it was.
            this.dotsize = _dotsize;
            this.color_array = new Dictionary<string, Color>(_colorarray);
            this.display_array = new Dictionary<string, bool>(_displayarray);
            // This is set after InitializeComponent so that the 0 to 20 range is already in place;
            // a value outside that range throws ArgumentOutOfRangeException.
            this.numDotSize.Value = _dotsize;
            foreach (KeyValuePair<string, Color> color in this.color_array)
            {
                ListViewItem listViewItem = new ListViewItem(color.Key);
                listViewItem.UseItemStyleForSubItems = false;
                // With UseItemStyleForSubItems left on, the swatch's BackColor would be ignored;
                // the swatch is sub-item 1, which btnColor_Click recolours.
                listViewItem.SubItems.Add("").BackColor = color.Value;
                // A key in _colorarray that is missing from _displayarray throws
                // KeyNotFoundException here; rows follow color_array's enumeration order.
                listViewItem.Checked = this.display_array[color.Key];
                this.lvCellTypes.Items.Add(listViewItem);
            }
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row can be selected; with none selected the
            // button does nothing.
            if (this.lvCellTypes.SelectedItems.Count == 0)
                return;
            ListViewItem selectedItem = this.lvCellTypes.SelectedItems[0];
            this.colorDialog1.Color = this.color_array[selectedItem.Text];
            if (this.colorDialog1.ShowDialog() != DialogResult.OK)
                return;
            this.color_array[selectedItem.Text] = this.colorDialog1.Color;
            selectedItem.SubItems[1].BackColor = this.colorDialog1.Color;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // This handler runs before ShowDialog returns OK, so the caller sees the new dot size
            // and flags; Cancel skips it and leaves them as they were passed in.
            this.dotsize = (int)this.numDotSize.Value;
            foreach (ListViewItem listViewItem in this.lvCellTypes.Items)
                this.display_array[listViewItem.Text] = listViewItem.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lvCellTypes = new ListView();
            this.colCellType = new ColumnHeader();
            this.colColor = new ColumnHeader();
            this.btnColor = new Button();
            this.label1 = new Label();
            this.numDotSize = new NumericUpDown();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.colorDialog1 = new ColorDialog();
            ((ISupportInitialize)this.numDotSize).BeginInit();
            this.SuspendLayout();
            this.lvCellTypes.CheckBoxes = true;
            this.lvCellTypes.Columns.AddRange(new ColumnHeader[2] { this.colCellType, this.colColor });
            this.lvCellTypes.FullRowSelect = true;
            this.lvCellTypes.HideSelection = false;
            this.lvCellTypes.Location = new Point(12, 12);
            this.lvCellTypes.MultiSelect = false;
            this.lvCellTypes.Name = "lvCellTypes";
            this.lvCellTypes.Size = new Size(300, 260);
            this.lvCellTypes.TabIndex = 0;
            this.lvCellTypes.View = View.Details;
            this.colCellType.Text = "Cell Type";
            this.colCellType.Width = 200;
            this.colColor.Text = "Colour";
            this.colColor.Width = 80;
            this.btnColor.Location = new Point(12, 280);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new Size(110, 25);
            this.btnColor.TabIndex = 1;
            this.btnColor.Text = "Change Colour...";
            this.btnColor.UseVisualStyleBackColor = true;
            this.btnColor.Click += new EventHandler(this.btnColor_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(160, 285);
            this.label1.Name = "label1";
            this.label1.Text = "Dot Size";
            this.numDotSize.Location = new Point(230, 282);
            this.numDotSize.Minimum = new Decimal(new int[4] { 0, 0, 0, 0 });
            this.numDotSize.Maximum = new Decimal(new int[4] { 20, 0, 0, 0 });
            this.numDotSize.Name = "numDotSize";
            this.numDotSize.Size = new Size(82, 20);
            this.numDotSize.TabIndex = 2;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(156, 318);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(237, 318);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = (IButtonControl)this.btnOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = (IButtonControl)this.btnCancel;
            this.ClientSize = new Size(324, 355);
            this.Controls.Add((Control)this.lvCellTypes);
            this.Controls.Add((Control)this.btnColor);
            this.Controls.Add((Control)this.label1);
            this.Controls.Add((Control)this.numDotSize);
            this.Controls.Add((Control)this.btnOK);
            this.Controls.Add((Control)this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectCellTypesForTwoSections";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Cell Type";
            ((ISupportInitialize)this.numDotSize).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
