using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dictionary
{
    public partial class FrmChild
    {
        private IContainer components = null;

        private Panel PnlDate;
        private Label LblDateValue;
        private ToolTip TolTip;
        private ContextMenuStrip PopExplanation;
        private ToolStripMenuItem PopExplanationCut;
        private ToolStripMenuItem PopExplanationCopy;
        private ToolStripMenuItem PopExplanationCopyPlain;
        private ToolStripMenuItem PopExplanationPaste;
        private ToolStripSeparator PopExplanationLine;
        private ToolStripMenuItem PopExplanationSelectAll;
        private Panel PnlCategory;
        private Label LblCategory;
        private ComboBox CbbCategory;
        private Panel PnlTop;
        private RichTextBox EdtExplanation;
        private Button BtnCurrentEntry;
        private Label LblInformation;
        private Button BtnNextEntry;
        private Button BtnLastEntry;
        private Button BtnDeleteEntry;
        private Button BtnAddEntry;
        private Button BtnSearchEntry;
        private Label LblExplanation;
        private ComboBox CbbTerm;
        private Label LblTerm;
        private Button BtnModifyEntry;
        private Label LblDate;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls of the form.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            PnlDate = new Panel();
            LblDate = new Label();
            LblDateValue = new Label();
            PopExplanation = new ContextMenuStrip(components);
            PopExplanationCut = new ToolStripMenuItem();
            PopExplanationCopy = new ToolStripMenuItem();
            PopExplanationCopyPlain = new ToolStripMenuItem();
            PopExplanationPaste = new ToolStripMenuItem();
            PopExplanationLine = new ToolStripSeparator();
            PopExplanationSelectAll = new ToolStripMenuItem();
            TolTip = new ToolTip(components);
            PnlCategory = new Panel();
            CbbCategory = new ComboBox();
            LblCategory = new Label();
            PnlTop = new Panel();
            BtnModifyEntry = new Button();
            EdtExplanation = new RichTextBox();
            BtnCurrentEntry = new Button();
            LblInformation = new Label();
            BtnNextEntry = new Button();
            BtnLastEntry = new Button();
            BtnDeleteEntry = new Button();
            BtnAddEntry = new Button();
            BtnSearchEntry = new Button();
            LblExplanation = new Label();
            CbbTerm = new ComboBox();
            LblTerm = new Label();
            PnlDate.SuspendLayout();
            PopExplanation.SuspendLayout();
            PnlCategory.SuspendLayout();
            PnlTop.SuspendLayout();
            SuspendLayout();

            // PnlDate
            PnlDate.BackColor = Color.White;
            PnlDate.Controls.Add(LblDate);
            PnlDate.Controls.Add(LblDateValue);
            PnlDate.Dock = DockStyle.Bottom;
            PnlDate.Location = new Point(0, 280);
            PnlDate.Name = "PnlDate";
            PnlDate.Size = new Size(512, 30);
            PnlDate.TabIndex = 2;
            PnlDate.Visible = false;

            // LblDate
            LblDate.AutoSize = true;
            LblDate.BackColor = Color.Transparent;
            LblDate.Location = new Point(8, 6);
            LblDate.Name = "LblDate";
            LblDate.Size = new Size(55, 15);
            LblDate.TabIndex = 1;
            LblDate.Text = "Date";

            // LblDateValue
            LblDateValue.AutoSize = true;
            LblDateValue.BackColor = Color.Transparent;
            LblDateValue.Location = new Point(135, 6);
            LblDateValue.Name = "LblDateValue";
            LblDateValue.Size = new Size(16, 15);
            LblDateValue.TabIndex = 0;
            LblDateValue.Text = "...";

            // PopExplanation
            PopExplanation.Items.AddRange(new ToolStripItem[] {
                PopExplanationCut,
                PopExplanationCopy,
                PopExplanationCopyPlain,
                PopExplanationPaste,
                PopExplanationLine,
                PopExplanationSelectAll});
            PopExplanation.Name = "PopExplanation";
            PopExplanation.Size = new Size(290, 142);

            // PopExplanationCut
            PopExplanationCut.Name = "PopExplanationCut";
            PopExplanationCut.Size = new Size(289, 22);
            PopExplanationCut.Text = "Cut";
            PopExplanationCut.Click += new EventHandler(PopExplanationCut_Click);

            // PopExplanationCopy
            PopExplanationCopy.Name = "PopExplanationCopy";
            PopExplanationCopy.Size = new Size(289, 22);
            PopExplanationCopy.Text = "Copy";
            PopExplanationCopy.Click += new EventHandler(PopExplanationCopy_Click);

            // PopExplanationCopyPlain
            PopExplanationCopyPlain.Name = "PopExplanationCopyPlain";
            PopExplanationCopyPlain.ShortcutKeys = Keys.C | Keys.Shift | Keys.Control;
            PopExplanationCopyPlain.Size = new Size(289, 22);
            PopExplanationCopyPlain.Text = "Copy (plain text)";
            PopExplanationCopyPlain.Click += new EventHandler(PopExplanationCopyPlain_Click);

            // PopExplanationPaste
            PopExplanationPaste.Name = "PopExplanationPaste";
            PopExplanationPaste.Size = new Size(289, 22);
            PopExplanationPaste.Text = "Paste";
            PopExplanationPaste.Click += new EventHandler(PopExplanationPaste_Click);

            // PopExplanationLine
            PopExplanationLine.Name = "PopExplanationLine";
            PopExplanationLine.Size = new Size(286, 6);

            // PopExplanationSelectAll
            PopExplanationSelectAll.Name = "PopExplanationSelectAll";
            PopExplanationSelectAll.Size = new Size(289, 22);
            PopExplanationSelectAll.Text = "Select all";
            PopExplanationSelectAll.Click += new EventHandler(PopExplanationSelectAll_Click);

            // PnlCategory
            PnlCategory.BackColor = Color.White;
            PnlCategory.Controls.Add(CbbCategory);
            PnlCategory.Controls.Add(LblCategory);
            PnlCategory.Dock = DockStyle.Bottom;
            PnlCategory.Location = new Point(0, 250);
            PnlCategory.Name = "PnlCategory";
            PnlCategory.Size = new Size(512, 30);
            PnlCategory.TabIndex = 1;
            PnlCategory.Visible = false;

            // CbbCategory
            CbbCategory.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            CbbCategory.FormattingEnabled = true;
            CbbCategory.Location = new Point(138, 5);
            CbbCategory.Name = "CbbCategory";
            CbbCategory.Size = new Size(368, 23);
            CbbCategory.TabIndex = 1;

            // LblCategory
            LblCategory.AutoSize = true;
            LblCategory.BackColor = Color.Transparent;
            LblCategory.Location = new Point(8, 8);
            LblCategory.Name = "LblCategory";
            LblCategory.Size = new Size(55, 15);
            LblCategory.TabIndex = 0;
            LblCategory.Text = "Category";

            // PnlTop
            PnlTop.BackColor = Color.White;
            PnlTop.Controls.Add(BtnModifyEntry);
            PnlTop.Controls.Add(EdtExplanation);
            PnlTop.Controls.Add(BtnCurrentEntry);
            PnlTop.Controls.Add(LblInformation);
            PnlTop.Controls.Add(BtnNextEntry);
            PnlTop.Controls.Add(BtnLastEntry);
            PnlTop.Controls.Add(BtnDeleteEntry);
            PnlTop.Controls.Add(BtnAddEntry);
            PnlTop.Controls.Add(BtnSearchEntry);
            PnlTop.Controls.Add(LblExplanation);
            PnlTop.Controls.Add(CbbTerm);
            PnlTop.Controls.Add(LblTerm);
            PnlTop.Dock = DockStyle.Fill;
            PnlTop.Location = new Point(0, 0);
            PnlTop.Name = "PnlTop";
            PnlTop.Size = new Size(512, 250);
            PnlTop.TabIndex = 0;

            // BtnModifyEntry
            BtnModifyEntry.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnModifyEntry.Location = new Point(432, 37);
            BtnModifyEntry.Name = "BtnModifyEntry";
            BtnModifyEntry.Size = new Size(34, 26);
            BtnModifyEntry.TabIndex = 7;
            BtnModifyEntry.Text = "=";
            BtnModifyEntry.UseVisualStyleBackColor = true;
            BtnModifyEntry.Click += new EventHandler(BtnModifyEntry_Click);

            // EdtExplanation
            EdtExplanation.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            EdtExplanation.ContextMenuStrip = PopExplanation;
            EdtExplanation.HideSelection = false;
            EdtExplanation.Location = new Point(0, 99);
            EdtExplanation.Name = "EdtExplanation";
            EdtExplanation.Size = new Size(512, 148);
            EdtExplanation.TabIndex = 3;
            EdtExplanation.Text = "";
            EdtExplanation.LinkClicked += new LinkClickedEventHandler(EdtExplanation_LinkClicked);
            EdtExplanation.KeyDown += new KeyEventHandler(EdtExplanation_KeyDown);

            // BtnCurrentEntry
            BtnCurrentEntry.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnCurrentEntry.Location = new Point(432, 67);
            BtnCurrentEntry.Name = "BtnCurrentEntry";
            BtnCurrentEntry.Size = new Size(34, 26);
            BtnCurrentEntry.TabIndex = 10;
            BtnCurrentEntry.Text = "!";
            BtnCurrentEntry.UseVisualStyleBackColor = true;
            BtnCurrentEntry.Click += new EventHandler(BtnCurrentEntry_Click);

            // LblInformation
            LblInformation.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LblInformation.AutoSize = true;
            LblInformation.BackColor = Color.Transparent;
            LblInformation.Location = new Point(329, 8);
            LblInformation.Name = "LblInformation";
            LblInformation.Size = new Size(16, 15);
            LblInformation.TabIndex = 4;
            LblInformation.Text = "...";

            // BtnNextEntry
            BtnNextEntry.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnNextEntry.Location = new Point(472, 67);
            BtnNextEntry.Name = "BtnNextEntry";
            BtnNextEntry.Size = new Size(34, 26);
            BtnNextEntry.TabIndex = 11;
            BtnNextEntry.Text = ">";
            BtnNextEntry.UseVisualStyleBackColor = true;
            BtnNextEntry.Click += new EventHandler(BtnNextEntry_Click);

            // BtnLastEntry
            BtnLastEntry.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnLastEntry.Location = new Point(392, 67);
            BtnLastEntry.Name = "BtnLastEntry";
            BtnLastEntry.Size = new Size(34, 26);
            BtnLastEntry.TabIndex = 9;
            BtnLastEntry.Text = "<";
            BtnLastEntry.UseVisualStyleBackColor = true;
            BtnLastEntry.Click += new EventHandler(BtnLastEntry_Click);

            // BtnDeleteEntry
            BtnDeleteEntry.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnDeleteEntry.Location = new Point(472, 37);
            BtnDeleteEntry.Name = "BtnDeleteEntry";
            BtnDeleteEntry.Size = new Size(34, 26);
            BtnDeleteEntry.TabIndex = 8;
            BtnDeleteEntry.Text = "-";
            BtnDeleteEntry.UseVisualStyleBackColor = true;
            BtnDeleteEntry.Click += new EventHandler(BtnDeleteEntry_Click);

            // BtnAddEntry
            BtnAddEntry.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnAddEntry.Location = new Point(392, 37);
            BtnAddEntry.Name = "BtnAddEntry";
            BtnAddEntry.Size = new Size(34, 26);
            BtnAddEntry.TabIndex = 6;
            BtnAddEntry.Text = "+";
            BtnAddEntry.UseVisualStyleBackColor = true;
            BtnAddEntry.Click += new EventHandler(BtnAddEntry_Click);

            // BtnSearchEntry
            BtnSearchEntry.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnSearchEntry.Location = new Point(291, 37);
            BtnSearchEntry.Name = "BtnSearchEntry";
            BtnSearchEntry.Size = new Size(94, 26);
            BtnSearchEntry.TabIndex = 5;
            BtnSearchEntry.Text = "Search";
            BtnSearchEntry.UseVisualStyleBackColor = true;
            BtnSearchEntry.Click += new EventHandler(BtnSearchEntry_Click);

            // LblExplanation
            LblExplanation.AutoSize = true;
            LblExplanation.BackColor = Color.Transparent;
            LblExplanation.Location = new Point(8, 73);
            LblExplanation.Name = "LblExplanation";
            LblExplanation.Size = new Size(72, 15);
            LblExplanation.TabIndex = 2;
            LblExplanation.Text = "Explanation";

            // CbbTerm
            CbbTerm.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            CbbTerm.FormattingEnabled = true;
            CbbTerm.Location = new Point(6, 37);
            CbbTerm.Name = "CbbTerm";
            CbbTerm.Size = new Size(279, 23);
            CbbTerm.TabIndex = 1;
            CbbTerm.SelectedIndexChanged += new EventHandler(BtnSearchEntry_Click);
            CbbTerm.KeyDown += new KeyEventHandler(CbbTerm_KeyDown);

            // LblTerm
            LblTerm.AutoSize = true;
            LblTerm.BackColor = Color.Transparent;
            LblTerm.Location = new Point(9, 8);
            LblTerm.Name = "LblTerm";
            LblTerm.Size = new Size(36, 15);
            LblTerm.TabIndex = 0;
            LblTerm.Text = "Term";

            // FrmChild
            AllowDrop = true;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(512, 310);
            Controls.Add(PnlTop);
            Controls.Add(PnlCategory);
            Controls.Add(PnlDate);
            DoubleBuffered = true;
            Font = new Font("Microsoft Sans Serif", 9F);
            Name = "FrmChild";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Unnamed";
            FormClosing += new FormClosingEventHandler(FrmChild_FormClosing);
            FormClosed += new FormClosedEventHandler(FrmChild_FormClosed);
            DragDrop += new DragEventHandler(FrmChild_DragDrop);
            DragEnter += new DragEventHandler(FrmChild_DragEnter);
            PnlDate.ResumeLayout(false);
            PnlDate.PerformLayout();
            PopExplanation.ResumeLayout(false);
            PnlCategory.ResumeLayout(false);
            PnlCategory.PerformLayout();
            PnlTop.ResumeLayout(false);
            PnlTop.PerformLayout();
            ResumeLayout(false);
        }
    }
}
