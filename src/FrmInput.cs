/*
 * Provides a reusable modal prompt with a message label, an editable combo box with suggested
 * entries, and an optional second text field. A caller constructs it, sets the message, items and
 * text, calls EnableValue when a value is also wanted, shows the form as a dialog, and then reads
 * GetInputText and GetValueText. OK and Cancel only set the DialogResult, so the caller decides
 * whether to use what was typed.
 */
namespace Dictionary
{
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmInput : Form
    {
        public ClassOptions m_tOptions;
        public ClassInit m_tLanguage;

        public FrmInput(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            this.InitializeComponent();

            this.Font = tFont;

            this.m_tLanguage = tLanguage;
            this.m_tOptions = tOptions;
            // Runs after InitializeComponent so the controls already exist when colors are
            // applied.
            this.m_tOptions.m_tFormColors.AssignColorsToForm(this);

            this.SetLanguage();
        }

        public void SetInputText(string sInputText)
        {
            this.CbbInput.Text = sInputText;
        }

        /// <summary>
        /// Replaces any earlier suggestions; the text stays editable because the combo box keeps
        /// the default drop-down style.
        /// </summary>
        public void SetInputItems(string[] saItems)
        {
            this.CbbInput.Items.Clear();
            this.CbbInput.Items.AddRange(saItems);
        }

        /// <summary>
        /// Without this call LblInput keeps "...", since SetLanguage never sets it.
        /// </summary>
        public void SetInputMessage(string sInputMessage)
        {
            this.LblInput.Text = sInputMessage;
        }

        public string GetInputText()
        {
            return this.CbbInput.Text;
        }

        /// <summary>
        /// The value label and box start hidden, and nothing hides them again.
        /// </summary>
        public void EnableValue()
        {
            this.LblValue.Visible = true;
            this.EdtValue.Visible = true;
        }

        public void SetValueText(string sValueText)
        {
            this.EdtValue.Text = sValueText;
        }

        /// <summary>
        /// Overrides the localized caption that SetLanguage assigned in the constructor.
        /// </summary>
        public void SetValueMessage(string sValueMessage)
        {
            this.LblValue.Text = sValueMessage;
        }

        /// <summary>
        /// Returns the box contents even while it is hidden, which is empty unless SetValueText was
        /// called.
        /// </summary>
        public string GetValueText()
        {
            return this.EdtValue.Text;
        }

        // Language routines
        private void SetLanguage()
        {
            // The form itself
            this.Text = this.m_tLanguage.EntryGetString("FrmInput.Caption", "Input dialog");

            // Labels
            this.LblValue.Text  = this.m_tLanguage.EntryGetString("FrmInput.LblValue", "Value");

            // Buttons
            this.BtnOK.Text = this.m_tLanguage.EntryGetString("FrmInput.BtnOK", "OK");
            this.BtnCancel.Text = this.m_tLanguage.EntryGetString("FrmInput.BtnCancel", "Cancel");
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
            this.EdtValue = new TextBox();
            this.LblValue = new Label();
            this.LblInput = new Label();
            this.BtnCancel = new Button();
            this.BtnOK = new Button();
            this.CbbInput = new ComboBox();
            this.PnlBackground.SuspendLayout();
            this.SuspendLayout();

            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.PnlBackground.BackColor = Color.White;
            this.PnlBackground.Controls.Add(this.CbbInput);
            this.PnlBackground.Controls.Add(this.EdtValue);
            this.PnlBackground.Controls.Add(this.LblValue);
            this.PnlBackground.Controls.Add(this.LblInput);
            this.PnlBackground.Location = new Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new Size(466, 128);
            this.PnlBackground.TabIndex = 0;

            // 
            // EdtValue
            // 
            this.EdtValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.EdtValue.Location = new Point(120, 93);
            this.EdtValue.Name = "EdtValue";
            this.EdtValue.Size = new Size(334, 21);
            this.EdtValue.TabIndex = 3;
            this.EdtValue.Visible = false;

            // 
            // LblValue
            // 
            this.LblValue.AutoSize = true;
            this.LblValue.Location = new Point(12, 99);
            this.LblValue.Name = "LblValue";
            this.LblValue.Size = new Size(38, 15);
            this.LblValue.TabIndex = 2;
            this.LblValue.Text = "Value";
            this.LblValue.Visible = false;

            // 
            // LblInput
            // 
            this.LblInput.AutoSize = true;
            this.LblInput.Location = new Point(12, 22);
            this.LblInput.Name = "LblInput";
            this.LblInput.Size = new Size(16, 15);
            this.LblInput.TabIndex = 0;
            this.LblInput.Text = "...";

            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = DialogResult.Cancel;
            this.BtnCancel.Location = new Point(236, 133);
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
            this.BtnOK.Location = new Point(120, 133);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;

            // 
            // CbbInput
            // 
            this.CbbInput.FormattingEnabled = true;
            this.CbbInput.Location = new Point(12, 54);
            this.CbbInput.Name = "CbbInput";
            this.CbbInput.Size = new Size(442, 23);
            this.CbbInput.TabIndex = 4;

            // 
            // FrmInput
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new Size(466, 166);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.DoubleBuffered = true;
            this.Font = new Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInput";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Input form";
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private Panel PnlBackground;
        private Button BtnCancel;
        private Button BtnOK;
        private Label LblInput;
        private Label LblValue;
        private TextBox EdtValue;
        private ComboBox CbbInput;
    }
}
