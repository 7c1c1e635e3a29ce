/*
 * Runs operations on all entries of a dictionary (Edit > Edit all entries). The user ticks what to
 * do: swap the term and explanation columns, remove all dates, set the empty dates to now, remove
 * all categories, and sort by term, explanation, date or category, ascending or descending. OK
 * applies the ticked operations to the dictionary it was given, in that order, so a sort sees the
 * swapped columns and the new dates; Cancel changes nothing.
 */
namespace Dictionary
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmEditData : Form
    {
        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;
        private ClassDictionary m_tDictionary;

        /// <summary>
        /// The ref parameters are never reassigned here; they are only copied into the fields, and
        /// the operations in BtnOK_Click act on the dictionary held in m_tDictionary.
        /// </summary>
        public FrmEditData(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions, ref ClassDictionary tDictionary)
        {
            this.InitializeComponent();

            // Assigned after InitializeComponent, which sets its own font, so the caller's font is
            // the one that stays.
            this.Font = tFont;

            this.m_tLanguage = tLanguage;
            this.m_tOptions = tOptions;
            this.m_tDictionary = tDictionary;
            this.m_tOptions.m_tFormColors.AssignColorsToForm(this);

            // SetLanguage fills both combo boxes. It must run before the SelectedIndex lines,
            // because setting index 0 on an empty ComboBox throws ArgumentOutOfRangeException.
            this.SetLanguage();

            // Sort by term, ascending, once sorting is ticked.
            this.CbbSortColumn.SelectedIndex = 0;
            this.CbbSortOrder.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs on Click, before the dialog closes with the OK result set on the button, so the
        /// dictionary is already changed when ShowDialog returns. With both date boxes ticked,
        /// RemoveDates runs first and SetDatesNow then works on its result.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (this.ChkSwapColumns.Checked)
            {
                // The swap comes before the sort, so with both ticked, sorting by column 0 orders
                // the entries by what used to be their explanation.
                this.m_tDictionary.SwapColumns();
            }

            if (this.ChkRemoveDates.Checked)
            {
                this.m_tDictionary.RemoveDates();
            }

            if (this.ChkSetDatesNow.Checked)
            {
                this.m_tDictionary.SetDatesNow();
            }

            if (this.ChkRemoveCategories.Checked)
            {
                this.m_tDictionary.RemoveCategories();
            }

            // The combo items follow the dictionary's column order (term, explanation, date,
            // category), and the first order item is ascending.
            if (this.ChkSort.Checked)
            {
                // Example: Date and Descending selected give SortDictionary(2, false), since the
                // column index is passed unchanged and only order index 0 counts as ascending.
                this.m_tDictionary.SortDictionary(this.CbbSortColumn.SelectedIndex, this.CbbSortOrder.SelectedIndex == 0);
            }
        }

        // Language routines
        private void SetLanguage()
        {
            // The form itself
            this.Text = this.m_tLanguage.EntryGetString("FrmEditData.Caption", "Edit all entries");

            // Check boxes
            this.ChkSort.Text = this.m_tLanguage.EntryGetString("FrmEditData.ChkSort", "Sort by");
            this.ChkSwapColumns.Text = this.m_tLanguage.EntryGetString("FrmEditData.ChkSwapColumns", "Swap term and explanation");
            this.ChkRemoveDates.Text = this.m_tLanguage.EntryGetString("FrmEditData.ChkRemoveDates", "Remove all dates");
            this.ChkSetDatesNow.Text = this.m_tLanguage.EntryGetString("FrmEditData.ChkSetDatesNow", "Set empty dates to now");
            this.ChkRemoveCategories.Text = this.m_tLanguage.EntryGetString("FrmEditData.ChkRemoveCategories", "Remove all categories");

            // Combo boxes, in the dictionary's column order
            this.CbbSortColumn.Items.Clear();
            this.CbbSortColumn.Items.Add(this.m_tLanguage.EntryGetString("FrmEditData.CbbSortColumn0", "Term"));
            this.CbbSortColumn.Items.Add(this.m_tLanguage.EntryGetString("FrmEditData.CbbSortColumn1", "Explanation"));
            this.CbbSortColumn.Items.Add(this.m_tLanguage.EntryGetString("FrmEditData.CbbSortColumn2", "Date"));
            this.CbbSortColumn.Items.Add(this.m_tLanguage.EntryGetString("FrmEditData.CbbSortColumn3", "Category"));
            this.CbbSortOrder.Items.Clear();
            this.CbbSortOrder.Items.Add(this.m_tLanguage.EntryGetString("FrmEditData.CbbSortOrder0", "Ascending"));
            this.CbbSortOrder.Items.Add(this.m_tLanguage.EntryGetString("FrmEditData.CbbSortOrder1", "Descending"));

            // Buttons
            this.BtnOK.Text = this.m_tLanguage.EntryGetString("FrmEditData.BtnOK", "OK");
            this.BtnCancel.Text = this.m_tLanguage.EntryGetString("FrmEditData.BtnCancel", "Cancel");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// OK and Cancel sit below the panel and are anchored to the bottom. Their DialogResult
        /// values close the dialog with no extra code, and AcceptButton and CancelButton map them
        /// to Enter and Esc.
        /// </summary>
        private void InitializeComponent()
        {
            this.PnlBackground = new Panel();
            this.ChkSort = new CheckBox();
            this.CbbSortColumn = new ComboBox();
            this.CbbSortOrder = new ComboBox();
            this.ChkSwapColumns = new CheckBox();
            this.ChkRemoveDates = new CheckBox();
            this.ChkSetDatesNow = new CheckBox();
            this.ChkRemoveCategories = new CheckBox();
            this.BtnCancel = new Button();
            this.BtnOK = new Button();
            this.PnlBackground.SuspendLayout();
            this.SuspendLayout();

            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.PnlBackground.BackColor = Color.White;
            this.PnlBackground.Controls.Add(this.ChkSort);
            this.PnlBackground.Controls.Add(this.CbbSortColumn);
            this.PnlBackground.Controls.Add(this.CbbSortOrder);
            this.PnlBackground.Controls.Add(this.ChkSwapColumns);
            this.PnlBackground.Controls.Add(this.ChkRemoveDates);
            this.PnlBackground.Controls.Add(this.ChkSetDatesNow);
            this.PnlBackground.Controls.Add(this.ChkRemoveCategories);
            this.PnlBackground.Location = new Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new Size(466, 190);
            this.PnlBackground.TabIndex = 0;

            // 
            // ChkSort
            // 
            this.ChkSort.Location = new Point(12, 16);
            this.ChkSort.Name = "ChkSort";
            this.ChkSort.Size = new Size(130, 21);
            this.ChkSort.TabIndex = 0;
            this.ChkSort.Text = "Sort by";
            this.ChkSort.UseVisualStyleBackColor = true;

            // 
            // CbbSortColumn
            // 
            this.CbbSortColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbbSortColumn.FormattingEnabled = true;
            this.CbbSortColumn.Location = new Point(148, 14);
            this.CbbSortColumn.Name = "CbbSortColumn";
            this.CbbSortColumn.Size = new Size(150, 23);
            this.CbbSortColumn.TabIndex = 1;

            // 
            // CbbSortOrder
            // 
            this.CbbSortOrder.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbbSortOrder.FormattingEnabled = true;
            this.CbbSortOrder.Location = new Point(304, 14);
            this.CbbSortOrder.Name = "CbbSortOrder";
            this.CbbSortOrder.Size = new Size(150, 23);
            this.CbbSortOrder.TabIndex = 2;

            // 
            // ChkSwapColumns
            // 
            this.ChkSwapColumns.Location = new Point(12, 50);
            this.ChkSwapColumns.Name = "ChkSwapColumns";
            this.ChkSwapColumns.Size = new Size(442, 21);
            this.ChkSwapColumns.TabIndex = 3;
            this.ChkSwapColumns.Text = "Swap term and explanation";
            this.ChkSwapColumns.UseVisualStyleBackColor = true;

            // 
            // ChkRemoveDates
            // 
            this.ChkRemoveDates.Location = new Point(12, 82);
            this.ChkRemoveDates.Name = "ChkRemoveDates";
            this.ChkRemoveDates.Size = new Size(442, 21);
            this.ChkRemoveDates.TabIndex = 4;
            this.ChkRemoveDates.Text = "Remove all dates";
            this.ChkRemoveDates.UseVisualStyleBackColor = true;

            // 
            // ChkSetDatesNow
            // 
            this.ChkSetDatesNow.Location = new Point(12, 114);
            this.ChkSetDatesNow.Name = "ChkSetDatesNow";
            this.ChkSetDatesNow.Size = new Size(442, 21);
            this.ChkSetDatesNow.TabIndex = 5;
            this.ChkSetDatesNow.Text = "Set empty dates to now";
            this.ChkSetDatesNow.UseVisualStyleBackColor = true;

            // 
            // ChkRemoveCategories
            // 
            this.ChkRemoveCategories.Location = new Point(12, 146);
            this.ChkRemoveCategories.Name = "ChkRemoveCategories";
            this.ChkRemoveCategories.Size = new Size(442, 21);
            this.ChkRemoveCategories.TabIndex = 6;
            this.ChkRemoveCategories.Text = "Remove all categories";
            this.ChkRemoveCategories.UseVisualStyleBackColor = true;

            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = DialogResult.Cancel;
            this.BtnCancel.Location = new Point(236, 196);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new Size(110, 26);
            this.BtnCancel.TabIndex = 8;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;

            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = AnchorStyles.Bottom;
            this.BtnOK.DialogResult = DialogResult.OK;
            this.BtnOK.Location = new Point(120, 196);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new Size(110, 26);
            this.BtnOK.TabIndex = 7;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new EventHandler(this.BtnOK_Click);

            // 
            // FrmEditData
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new Size(466, 230);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.Font = new Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit all entries";
            this.PnlBackground.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private Panel PnlBackground;
        /// <summary>
        /// Only this box decides whether SortDictionary runs. The two combo boxes are never
        /// disabled, so they can be changed while it is unticked.
        /// </summary>
        private CheckBox ChkSort;
        /// <summary>
        /// The position of an item is the column number passed to SortDictionary, so items must
        /// stay in the order SetLanguage adds them.
        /// </summary>
        private ComboBox CbbSortColumn;
        private ComboBox CbbSortOrder;
        private CheckBox ChkSwapColumns;
        private CheckBox ChkRemoveDates;
        private CheckBox ChkSetDatesNow;
        private CheckBox ChkRemoveCategories;
        private Button BtnCancel;
        private Button BtnOK;
    }
}
