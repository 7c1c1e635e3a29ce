/*
 * Shows every entry of a dictionary in a grid (View > All entries): term and explanation, plus the
 * date and category columns where the options show them. Cells can be edited, rows are neither
 * added nor removed. Each grid row keeps its dictionary row in its Tag, so sorting the grid by a
 * column header does not mix up rows. On OK the caller takes the edits back with GetAllData and
 * the chosen entry with GetSelectedEntry; double-clicking a row chooses it and closes with OK.
 * Closing stores the window position in the options.
 */
namespace Dictionary
{
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmOverview : Form
    {
        /// <summary>
        /// Language source for the window caption, the column headers and the button texts; used
        /// only by SetLanguage.
        /// </summary>
        private ClassInit m_tLanguage;
        /// <summary>
        /// Shared options object: its colors and the date and category flags are read in the
        /// constructor, and FormClosing writes the window position back into it.
        /// </summary>
        private ClassOptions m_tOptions;
        /// <summary>
        /// Kept after construction only for the row count shown in the caption.
        /// </summary>
        private ClassDictionary m_tDictionary;

        /// <summary>
        /// tOptions is passed by ref, but only the reference is copied into m_tOptions, so the
        /// caller's variable is never reassigned here.
        /// </summary>
        public FrmOverview(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions, ClassDictionary tDictionary)
        {
            this.InitializeComponent();

            this.Font = tFont;

            this.m_tLanguage = tLanguage;
            this.m_tOptions = tOptions;
            this.m_tDictionary = tDictionary;
            this.m_tOptions.m_tFormColors.AssignColorsToForm(this);

            this.ColDate.Visible = this.m_tOptions.m_bShowDate;
            this.ColCategory.Visible = this.m_tOptions.m_bShowCategory;

            // One grid row per dictionary row, in dictionary order; with no rows the grid stays
            // empty and GetSelectedEntry returns -1.
            for (int i = 0; i < this.m_tDictionary.GetRows(); i++)
            {
                // The values follow the order of the columns added in InitializeComponent (term,
                // explanation, date, category). Hidden date and category columns still get their
                // values, so GetAllData finds them unchanged and writes nothing back for them.
                int iIndex = this.GrdOverview.Rows.Add(this.m_tDictionary.GetTerm(i), this.m_tDictionary.GetExplanation(i), this.m_tDictionary.GetDate(i), this.m_tDictionary.GetCategory(i));
                // Rows.Add returns the new row's index. The Tag stores the dictionary row i, which
                // GetAllData and GetSelectedEntry read back instead of relying on grid positions.
                this.GrdOverview.Rows[iIndex].Tag = i;
            }

            // SetLanguage runs last because the caption carries the row count.
            this.SetLanguage();
        }

        /// <summary>
        /// Writes the grid's values back into tDictionary. Only cells that differ from the
        /// dictionary are set, so an untouched grid leaves the dictionary unmodified.
        /// </summary>
        public void GetAllData(ref ClassDictionary tDictionary)
        {
            // Commits a cell that is still being edited, so that its new text is part of the
            // values read below and not lost.
            this.GrdOverview.EndEdit();

            foreach (DataGridViewRow tRow in this.GrdOverview.Rows)
            {
                // The Tag, not the loop position, gives the dictionary row. After a sort, grid row
                // 0 may carry Tag 7 and is written to dictionary row 7.
                int iRow = (int)tRow.Tag;
                string sTerm = CellText(tRow, this.ColTerm);
                string sExplanation = CellText(tRow, this.ColExplanation);
                string sDate = CellText(tRow, this.ColDate);
                string sCategory = CellText(tRow, this.ColCategory);

                // A cleared or unset cell arrives here as "" through CellText, so an emptied term
                // is written as "".
                if (sTerm != tDictionary.GetTerm(iRow))
                {
                    tDictionary.SetTerm(sTerm, iRow);
                }

                if (sExplanation != tDictionary.GetExplanation(iRow))
                {
                    tDictionary.SetExplanation(sExplanation, iRow);
                }

                if (sDate != tDictionary.GetDate(iRow))
                {
                    tDictionary.SetDate(sDate, iRow);
                }

                if (sCategory != tDictionary.GetCategory(iRow))
                {
                    tDictionary.SetCategory(sCategory, iRow);
                }
            }
        }

        /// <summary>
        /// The dictionary row of the selected grid row, -1 when no row is selected.
        /// </summary>
        public int GetSelectedEntry()
        {
            // MultiSelect is off and SelectionMode is FullRowSelect, so at most one row can be
            // selected and index 0 is that row.
            if (this.GrdOverview.SelectedRows.Count == 0)
            {
                return -1;
            }

            return (int)this.GrdOverview.SelectedRows[0].Tag;
        }

        /// <summary>
        /// After this, GetAllData writes nothing and GetSelectedEntry returns -1, because no grid
        /// rows remain.
        /// </summary>
        public void ClearAllData()
        {
            this.GrdOverview.Rows.Clear();
        }

        /// <summary>
        /// A cell whose Value is null becomes "", so the comparisons in GetAllData never see null
        /// from the grid.
        /// </summary>
        private static string CellText(DataGridViewRow tRow, DataGridViewColumn tColumn)
        {
            object tValue = tRow.Cells[tColumn.Index].Value;
            return (tValue == null) ? "" : tValue.ToString();
        }

        private void GrdOverview_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on a header (row index -1) does not choose an entry.
            if (e.RowIndex < 0)
            {
                return;
            }

            // The clicked row becomes the only selection so GetSelectedEntry returns it. Setting
            // DialogResult then closes the modal dialog with OK, just as BtnOK does.
            this.GrdOverview.ClearSelection();
            this.GrdOverview.Rows[e.RowIndex].Selected = true;
            this.DialogResult = DialogResult.OK;
        }

        private void FrmOverview_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Passes false as the second argument, whatever the window state; the training window
            // passes whether it is maximized.
            this.m_tOptions.m_tOverviewDataPos.GetFromForm(this, false);
        }

        // Language routines
        private void SetLanguage()
        {
            // The form itself
            this.Text = this.m_tLanguage.EntryGetString("FrmOverview.Caption", "All entries") + " [" + this.m_tDictionary.GetRows().ToString() + "]";

            // Columns
            this.ColTerm.HeaderText = this.m_tLanguage.EntryGetString("FrmOverview.ColTerm", "Term");
            this.ColExplanation.HeaderText = this.m_tLanguage.EntryGetString("FrmOverview.ColExplanation", "Explanation");
            this.ColDate.HeaderText = this.m_tLanguage.EntryGetString("FrmOverview.ColDate", "Date");
            this.ColCategory.HeaderText = this.m_tLanguage.EntryGetString("FrmOverview.ColCategory", "Category");

            // Buttons
            this.BtnOK.Text = this.m_tLanguage.EntryGetString("FrmOverview.BtnOK", "OK");
            this.BtnCancel.Text = this.m_tLanguage.EntryGetString("FrmOverview.BtnCancel", "Cancel");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.PnlBackground = new Panel();
            this.GrdOverview = new DataGridView();
            this.ColTerm = new DataGridViewTextBoxColumn();
            this.ColExplanation = new DataGridViewTextBoxColumn();
            this.ColDate = new DataGridViewTextBoxColumn();
            this.ColCategory = new DataGridViewTextBoxColumn();
            this.BtnCancel = new Button();
            this.BtnOK = new Button();
            this.PnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdOverview)).BeginInit();
            this.SuspendLayout();

            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.PnlBackground.BackColor = Color.White;
            this.PnlBackground.Controls.Add(this.GrdOverview);
            this.PnlBackground.Location = new Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new Size(684, 402);
            this.PnlBackground.TabIndex = 0;

            // 
            // GrdOverview
            // 
            this.GrdOverview.AllowUserToAddRows = false;
            this.GrdOverview.AllowUserToDeleteRows = false;
            this.GrdOverview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.GrdOverview.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.GrdOverview.Columns.AddRange(new DataGridViewColumn[] {
            this.ColTerm,
            this.ColExplanation,
            this.ColDate,
            this.ColCategory});
            this.GrdOverview.Location = new Point(12, 12);
            this.GrdOverview.MultiSelect = false;
            this.GrdOverview.Name = "GrdOverview";
            this.GrdOverview.RowHeadersWidth = 24;
            this.GrdOverview.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.GrdOverview.Size = new Size(660, 378);
            this.GrdOverview.TabIndex = 0;
            this.GrdOverview.CellDoubleClick += new DataGridViewCellEventHandler(this.GrdOverview_CellDoubleClick);

            // 
            // ColTerm
            // 
            this.ColTerm.FillWeight = 100F;
            this.ColTerm.HeaderText = "Term";
            this.ColTerm.Name = "ColTerm";

            // 
            // ColExplanation
            // 
            this.ColExplanation.FillWeight = 200F;
            this.ColExplanation.HeaderText = "Explanation";
            this.ColExplanation.Name = "ColExplanation";

            // 
            // ColDate
            // 
            this.ColDate.FillWeight = 70F;
            this.ColDate.HeaderText = "Date";
            this.ColDate.Name = "ColDate";

            // 
            // ColCategory
            // 
            this.ColCategory.FillWeight = 70F;
            this.ColCategory.HeaderText = "Category";
            this.ColCategory.Name = "ColCategory";

            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = DialogResult.Cancel;
            this.BtnCancel.Location = new Point(345, 410);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new Size(110, 26);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;

            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = AnchorStyles.Bottom;
            this.BtnOK.DialogResult = DialogResult.OK;
            this.BtnOK.Location = new Point(229, 410);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;

            // 
            // FrmOverview
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new Size(684, 444);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.Font = new Font("Microsoft Sans Serif", 9F);
            this.MinimizeBox = false;
            this.Name = "FrmOverview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "All entries";
            this.FormClosing += new FormClosingEventHandler(this.FrmOverview_FormClosing);
            this.PnlBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GrdOverview)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private Panel PnlBackground;
        private DataGridView GrdOverview;
        private DataGridViewTextBoxColumn ColTerm;
        private DataGridViewTextBoxColumn ColExplanation;
        private DataGridViewTextBoxColumn ColDate;
        private DataGridViewTextBoxColumn ColCategory;
        private Button BtnCancel;
        private Button BtnOK;
    }
}
