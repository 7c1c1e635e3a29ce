/*
 * A modal message box in the style of the other dialogs: an icon and the message on the white
 * background panel, the buttons of the chosen set below it. DoMessageBox shows it and returns which
 * button closed it; closing the window without a button counts as Cancel (No for the Yes/No set, OK for the OK set).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Dictionary
{
    public class FrmMessageBox : Form
    {
        public enum MessageBoxType { MBT_ERROR, MBT_CONFIRMATION, MBT_WARNING, MBT_INFORMATION };
        public enum MessageBoxButtons { MBB_OK, MBB_YES_NO, MBB_YES_NO_CANCEL, MBB_YES_YESTOALL_NO_NOTOALL_CANCEL };
        public enum MessageBoxResult { MBR_OK, MBR_YES, MBR_NO, MBR_CANCEL, MBR_YESTOALL, MBR_NOTOALL };

        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;
        private Form m_tOwner;
        /// <summary>
        /// Holds the answer DoMessageBox returns. It is preset to the close-without-button value
        /// before the dialog opens, and Btn_Click overwrites it when a button is pressed.
        /// </summary>
        private MessageBoxResult m_tResult;

        /// <summary>
        /// Sets Font after InitializeComponent so the designer font is replaced, then applies the
        /// shared colours and the translated button texts. DoMessageBox can be called only after
        /// this, because its layout measures the label and buttons in this font.
        /// </summary>
        public FrmMessageBox(Font tFont, ClassInit tLanguage, ClassOptions tOptions, Form tOwner)
        {
            InitializeComponent();
            Font = tFont;
            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            m_tOwner = tOwner;
            m_tOptions.m_tFormColors.AssignColorsToForm(this);
            SetLanguage();
        }

        public MessageBoxResult DoMessageBox(string sMessage, MessageBoxType tType)
        {
            return DoMessageBox(sMessage, ClassOptions.DICTIONARY_TITLE, tType, MessageBoxButtons.MBB_OK);
        }

        public MessageBoxResult DoMessageBox(string sMessage, MessageBoxType tType, MessageBoxButtons tButtons)
        {
            return DoMessageBox(sMessage, ClassOptions.DICTIONARY_TITLE, tType, tButtons);
        }

        /// <summary>
        /// Builds the dialog for one message and blocks until it closes. A null or empty title
        /// falls back to the dictionary title. MBT_INFORMATION and any other type value get the
        /// information icon. The button row is measured, right-aligned and placed under the white
        /// panel before ShowDialog.
        /// </summary>
        public MessageBoxResult DoMessageBox(string sMessage, string sTitle, MessageBoxType tType, MessageBoxButtons tButtons)
        {
            List<Button> tlButtons = new List<Button>();
            int iLeft;

            Text = (sTitle == null || sTitle == "") ? ClassOptions.DICTIONARY_TITLE : sTitle;
            LblMessage.Text = sMessage;

            switch (tType)
            {
                case MessageBoxType.MBT_ERROR: ImgIcon.Image = Properties.Resources.img_error_icon; break;
                case MessageBoxType.MBT_CONFIRMATION: ImgIcon.Image = Properties.Resources.img_confirmation_icon; break;
                case MessageBoxType.MBT_WARNING: ImgIcon.Image = Properties.Resources.img_warning_icon; break;
                default: ImgIcon.Image = Properties.Resources.img_information_icon; break;
            }

            // The buttons of the set, left to right
            if (tButtons == MessageBoxButtons.MBB_OK)
            {
                tlButtons.Add(BtnOK);
                m_tResult = MessageBoxResult.MBR_OK;
            }
            else
            {
                tlButtons.Add(BtnYes);
                if (tButtons == MessageBoxButtons.MBB_YES_YESTOALL_NO_NOTOALL_CANCEL)
                    tlButtons.Add(BtnYesToAll);
                tlButtons.Add(BtnNo);
                if (tButtons == MessageBoxButtons.MBB_YES_YESTOALL_NO_NOTOALL_CANCEL)
                    tlButtons.Add(BtnNoToAll);
                if (tButtons != MessageBoxButtons.MBB_YES_NO)
                    tlButtons.Add(BtnCancel);
                // This preset must come before ShowDialog. Closing with the title bar or Alt+F4
                // does not reach Btn_Click, so without it the result of the previous call would be
                // returned.
                m_tResult = (tButtons == MessageBoxButtons.MBB_YES_NO) ? MessageBoxResult.MBR_NO : MessageBoxResult.MBR_CANCEL;
            }

            // The panel grows with the message, the window with the panel and the button row
            PnlBackground.Height = Math.Max(ImgIcon.Bottom, LblMessage.Bottom) + m_tOptions.CalcDPIValue(16);
            // Width of the whole button row: each button plus a 6-pixel gap, and one more gap at
            // the right edge. Every button is sized like BtnOK, and all are 100 wide in the
            // designer. If CalcDPIValue(n) gives n, three buttons need 3 * (100 + 6) + 6 = 324.
            iLeft = tlButtons.Count * (BtnOK.Width + m_tOptions.CalcDPIValue(6)) + m_tOptions.CalcDPIValue(6);
            // The window is at least 360 wide, at least the button row, and at least the label's
            // right edge plus a 16-pixel margin. The label wraps at its MaximumSize of 480, so
            // long messages grow downwards.
            ClientSize = new Size(Math.Max(Math.Max(m_tOptions.CalcDPIValue(360), iLeft), LblMessage.Right + m_tOptions.CalcDPIValue(16)),
                PnlBackground.Height + BtnOK.Height + m_tOptions.CalcDPIValue(14));
            // Converts the row width into the x of the first button so the row ends 6 pixels from
            // the right edge. Example: 360 - 324 + 6 = 42, giving buttons at 42, 148 and 254, with
            // the last ending at 354.
            iLeft = ClientSize.Width - iLeft + m_tOptions.CalcDPIValue(6);
            foreach (Button tButton in new Button[] { BtnOK, BtnYes, BtnYesToAll, BtnNo, BtnNoToAll, BtnCancel })
                tButton.Visible = tlButtons.Contains(tButton);
            foreach (Button tButton in tlButtons)
            {
                // Buttons sit 7 below the panel. With the 14 added to the client height, this
                // leaves 7 below them as well.
                tButton.Location = new Point(iLeft, PnlBackground.Bottom + m_tOptions.CalcDPIValue(7));
                iLeft += tButton.Width + m_tOptions.CalcDPIValue(6);
            }
            // Enter chooses OK or Yes, the first button of every set.
            AcceptButton = tlButtons[0];

            // With a visible owner the dialog is shown for that owner, so CenterParent can centre
            // it on it; otherwise it is shown without one.
            if (m_tOwner != null && m_tOwner.Visible)
                ShowDialog(m_tOwner);
            else
                ShowDialog();
            return m_tResult;
        }

        /// <summary>
        /// Shared Click handler of all six buttons. Any sender that is not one of the first five
        /// counts as Cancel.
        /// </summary>
        private void Btn_Click(object sender, EventArgs e)
        {
            if (sender == BtnOK) m_tResult = MessageBoxResult.MBR_OK;
            else if (sender == BtnYes) m_tResult = MessageBoxResult.MBR_YES;
            else if (sender == BtnYesToAll) m_tResult = MessageBoxResult.MBR_YESTOALL;
            else if (sender == BtnNo) m_tResult = MessageBoxResult.MBR_NO;
            else if (sender == BtnNoToAll) m_tResult = MessageBoxResult.MBR_NOTOALL;
            else m_tResult = MessageBoxResult.MBR_CANCEL;
            // Close ends ShowDialog in DoMessageBox. The answer travels through m_tResult, not
            // through DialogResult.
            Close();
        }

        /// <summary>
        /// Each text is read from the language file by its FrmMessageBox key, with the English text
        /// as default.
        /// </summary>
        private void SetLanguage()
        {
            BtnOK.Text = m_tLanguage.EntryGetString("FrmMessageBox.BtnOK", "OK");
            BtnYes.Text = m_tLanguage.EntryGetString("FrmMessageBox.BtnYes", "Yes");
            BtnYesToAll.Text = m_tLanguage.EntryGetString("FrmMessageBox.BtnYesToAll", "Yes to all");
            BtnNo.Text = m_tLanguage.EntryGetString("FrmMessageBox.BtnNo", "No");
            BtnNoToAll.Text = m_tLanguage.EntryGetString("FrmMessageBox.BtnNoToAll", "No to all");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmMessageBox.BtnCancel", "Cancel");
        }

        #region Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.PictureBox ImgIcon;
        private System.Windows.Forms.Label LblMessage;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnYes;
        private System.Windows.Forms.Button BtnYesToAll;
        private System.Windows.Forms.Button BtnNo;
        private System.Windows.Forms.Button BtnNoToAll;
        private System.Windows.Forms.Button BtnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer button locations are placeholders: DoMessageBox recomputes the position and
        /// visibility of every button. LblMessage is AutoSize, so its Bottom and Right follow the
        /// message and drive the dialog size.
        /// </summary>
        private void InitializeComponent()
        {
            this.PnlBackground = new System.Windows.Forms.Panel();
            this.ImgIcon = new System.Windows.Forms.PictureBox();
            this.LblMessage = new System.Windows.Forms.Label();
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnYes = new System.Windows.Forms.Button();
            this.BtnYesToAll = new System.Windows.Forms.Button();
            this.BtnNo = new System.Windows.Forms.Button();
            this.BtnNoToAll = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.PnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlBackground.BackColor = System.Drawing.Color.White;
            this.PnlBackground.Controls.Add(this.ImgIcon);
            this.PnlBackground.Controls.Add(this.LblMessage);
            this.PnlBackground.Location = new System.Drawing.Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(360, 80);
            this.PnlBackground.TabIndex = 0;
            // 
            // ImgIcon
            // 
            this.ImgIcon.Location = new System.Drawing.Point(16, 16);
            this.ImgIcon.Name = "ImgIcon";
            this.ImgIcon.Size = new System.Drawing.Size(32, 32);
            this.ImgIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ImgIcon.TabIndex = 0;
            this.ImgIcon.TabStop = false;
            // 
            // LblMessage
            // 
            this.LblMessage.AutoSize = true;
            this.LblMessage.Location = new System.Drawing.Point(64, 20);
            this.LblMessage.MaximumSize = new System.Drawing.Size(480, 0);
            this.LblMessage.Name = "LblMessage";
            this.LblMessage.Size = new System.Drawing.Size(16, 15);
            this.LblMessage.TabIndex = 1;
            this.LblMessage.Text = "...";
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new System.Drawing.Point(244, 87);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(100, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.Btn_Click);
            // 
            // BtnYes
            // 
            this.BtnYes.Location = new System.Drawing.Point(12, 87);
            this.BtnYes.Name = "BtnYes";
            this.BtnYes.Size = new System.Drawing.Size(100, 26);
            this.BtnYes.TabIndex = 2;
            this.BtnYes.Text = "Yes";
            this.BtnYes.UseVisualStyleBackColor = true;
            this.BtnYes.Click += new System.EventHandler(this.Btn_Click);
            // 
            // BtnYesToAll
            // 
            this.BtnYesToAll.Location = new System.Drawing.Point(12, 87);
            this.BtnYesToAll.Name = "BtnYesToAll";
            this.BtnYesToAll.Size = new System.Drawing.Size(100, 26);
            this.BtnYesToAll.TabIndex = 3;
            this.BtnYesToAll.Text = "Yes to all";
            this.BtnYesToAll.UseVisualStyleBackColor = true;
            this.BtnYesToAll.Click += new System.EventHandler(this.Btn_Click);
            // 
            // BtnNo
            // 
            this.BtnNo.Location = new System.Drawing.Point(12, 87);
            this.BtnNo.Name = "BtnNo";
            this.BtnNo.Size = new System.Drawing.Size(100, 26);
            this.BtnNo.TabIndex = 4;
            this.BtnNo.Text = "No";
            this.BtnNo.UseVisualStyleBackColor = true;
            this.BtnNo.Click += new System.EventHandler(this.Btn_Click);
            // 
            // BtnNoToAll
            // 
            this.BtnNoToAll.Location = new System.Drawing.Point(12, 87);
            this.BtnNoToAll.Name = "BtnNoToAll";
            this.BtnNoToAll.Size = new System.Drawing.Size(100, 26);
            this.BtnNoToAll.TabIndex = 5;
            this.BtnNoToAll.Text = "No to all";
            this.BtnNoToAll.UseVisualStyleBackColor = true;
            this.BtnNoToAll.Click += new System.EventHandler(this.Btn_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(12, 87);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(100, 26);
            this.BtnCancel.TabIndex = 6;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.Btn_Click);
            // 
            // FrmMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(360, 120);
            this.Controls.Add(this.PnlBackground);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnYes);
            this.Controls.Add(this.BtnYesToAll);
            this.Controls.Add(this.BtnNo);
            this.Controls.Add(this.BtnNoToAll);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Message";
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgIcon)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
