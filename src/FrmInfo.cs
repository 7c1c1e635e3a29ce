/*
 * Builds and shows a fixed "About" dialog with version text, two contact links and a scrollable
 * list of translators. The constructor runs the designer layout, stores the language and options
 * objects, and builds the translator rows. It then reapplies the caller's font family to every
 * control and sets the localized captions. Translator entries are put in random order before their
 * rows are created, so each opening can list them differently. Double-clicking any link label
 * opens its target through m_tOptions.StartProcess, and the shared context menu copies a link
 * label's visible text.
 */
namespace Dictionary
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmInfo : Form
    {
        /// <summary>
        /// m_tLanguage supplies localized captions through EntryGetString, with an English fallback
        /// for each key.
        /// </summary>
        private ClassInit m_tLanguage;
        /// <summary>
        /// m_tOptions launches link targets and converts every layout number used for the
        /// translator rows.
        /// </summary>
        private ClassOptions m_tOptions;
        /// <summary>
        /// Filled and shuffled once in the constructor; its order is the order of the rows on
        /// screen.
        /// </summary>
        private List<Translator> m_tlTranslators;

        public FrmInfo(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            this.InitializeComponent();

            this.m_tLanguage = tLanguage;
            this.m_tOptions = tOptions;

            this.Font = tFont;

            // Must run before the font loops so the rows it adds to PnlTranslations also get the
            // caller's font family; each row's hard-coded family is replaced while its size and
            // style are kept.
            this.BuildTranslatorList();

            // Controls is not recursive: this loop reaches PnlTranslations itself but not the rows
            // inside it, which is why the second loop is needed.
            foreach (Control tControl in this.PnlBackground.Controls)
                tControl.Font = new Font(tFont.Name, tControl.Font.Size, tControl.Font.Style);

            foreach (Control tControl in this.PnlTranslations.Controls)
                tControl.Font = new Font(tFont.Name, tControl.Font.Size, tControl.Font.Style);

            this.SetLanguage();

            // Replaces the designer's placeholder text with the version constant.
            this.LblVersion.Text = ClassOptions.DICTIONARY_VERSION;
        }

        private void LblDorneNia_DoubleClick(object sender, EventArgs e)
        {
            this.m_tOptions.StartProcess("http://www.dornenia.example");
        }

        private void LblMail_DoubleClick(object sender, EventArgs e)
        {
            this.m_tOptions.StartProcess("mailto:info@dornenia.example");
        }

        /// <summary>
        /// SourceControl is the control the menu was opened on; only link labels use PopInfo here.
        /// The visible Text is copied, not the Tag target.
        /// </summary>
        private void PopCopy_Click(object sender, EventArgs e)
        {
            if (this.PopInfo.SourceControl is LinkLabel)
                Clipboard.SetText(((LinkLabel)this.PopInfo.SourceControl).Text);
        }

        /// <summary>
        /// The entry with an empty link is shown like the others but opens nothing on double-click.
        /// </summary>
        private void BuildTranslatorList()
        {
            this.m_tlTranslators = new List<Translator>();

            this.AddTranslatorToList("French by:", "Translator One (translator.one@mail.example)", "mailto:translator.one@mail.example");
            this.AddTranslatorToList("Danish by:", "Translator Two (translator.two@mail.example)", "mailto:translator.two@mail.example");
            this.AddTranslatorToList("Danish (2) by:", "Translator Three (https://translator-three.example)","https://translator-three.example");
            this.AddTranslatorToList("Greek by:", "Translator Four (translator.four@mail.example)", "mailto:translator.four@mail.example");
            this.AddTranslatorToList("Turkish by:", "Translator Five (translator.five@mail.example)", "mailto:translator.five@mail.example");
            this.AddTranslatorToList("Hungarian by:", "Translator Six (translator.six@mail.example)", "mailto:translator.six@mail.example");
            this.AddTranslatorToList("Italian by:", "Translator Seven (translator.seven@mail.example)", "mailto:translator.seven@mail.example");
            this.AddTranslatorToList("Japanese by:", "Translator Eight (http://translator-eight.example/)", "http://translator-eight.example/");
            this.AddTranslatorToList("Russian by:", "Translator Nine (translator.nine@mail.example)", "mailto:translator.nine@mail.example");
            this.AddTranslatorToList("Chinese by:", "Translator Ten (translator.ten@mail.example)", "mailto:translator.ten@mail.example");
            this.AddTranslatorToList("Dutch by:", "Translator Eleven", "");

            // The shuffle must come first because BuildTranslatorControls creates rows in list
            // order.
            this.ShuffleTranslators();
            this.BuildTranslatorControls();
        }

        /// <summary>
        /// Walks index down from the last slot and swaps each slot with a random slot at or below
        /// it. With 11 entries, index first becomes 10 and randomIndex is drawn from 0..10; the
        /// last pass has index 1 and randomIndex 0 or 1. Lists with zero or one entry are left
        /// unchanged, and a new Random is created on every call.
        /// </summary>
        private void ShuffleTranslators()
        {
            Random myRandom = new Random();

            int index = this.m_tlTranslators.Count;

            while (index > 1)
            {
                index--;

                int randomIndex = myRandom.Next(index + 1);
                Translator translator = this.m_tlTranslators[randomIndex];
                this.m_tlTranslators[randomIndex] = this.m_tlTranslators[index];
                this.m_tlTranslators[index] = translator;
            }
        }

        private void AddTranslatorToList(string sLanguage, string sDisplayName, string sLink)
        {
            this.m_tlTranslators.Add(new Translator() { Language = sLanguage, DisplayName = sDisplayName, Link = sLink });
        }

        /// <summary>
        /// Each translator gets one row: a language Label at x CalcDPIValue(10) and a LinkLabel at
        /// x CalcDPIValue(104), both at y CalcDPIValue(11) + iIndex * CalcDPIValue(23). Tab indices
        /// run 2i and 2i+1, so the row with iIndex 3 uses 6 and 7.
        /// </summary>
        private void BuildTranslatorControls()
        {
            Label tLabel;
            LinkLabel tLinkLabel;
            int iTabIndex = 0;

            for (int iIndex = 0; iIndex < this.m_tlTranslators.Count; iIndex++)
            {
                tLabel = new Label();
                tLabel.AutoSize = true;
                tLabel.Font = new Font("Microsoft Sans Serif", 9);
                tLabel.Location = new Point(this.m_tOptions.CalcDPIValue(10), this.m_tOptions.CalcDPIValue(11) + iIndex * this.m_tOptions.CalcDPIValue(23));
                tLabel.Name = "LblLanguage" + iIndex.ToString(); ;
                tLabel.Size = new Size(this.m_tOptions.CalcDPIValue(64), this.m_tOptions.CalcDPIValue(15));
                tLabel.TabIndex = iTabIndex;
                tLabel.Text = this.m_tlTranslators[iIndex].Language;
                this.PnlTranslations.Controls.Add(tLabel);
                iTabIndex++;

                tLinkLabel = new LinkLabel();
                tLinkLabel.AutoSize = true;
                // Sharing PopInfo is what lets PopCopy_Click copy from these generated labels.
                tLinkLabel.ContextMenuStrip = this.PopInfo;
                tLinkLabel.Font = new Font("Microsoft Sans Serif", 9);
                tLinkLabel.Location = new System.Drawing.Point(this.m_tOptions.CalcDPIValue(104), this.m_tOptions.CalcDPIValue(11) + iIndex * this.m_tOptions.CalcDPIValue(23));
                tLinkLabel.Name = "LlbTranslator" + iIndex.ToString();;
                tLinkLabel.Size = new System.Drawing.Size(this.m_tOptions.CalcDPIValue(242), this.m_tOptions.CalcDPIValue(15));
                tLinkLabel.TabIndex = iTabIndex;
                tLinkLabel.TabStop = true;
                tLinkLabel.Text = this.m_tlTranslators[iIndex].DisplayName;
                // Tag holds the launch target separately from the display text that PopCopy_Click
                // copies.
                tLinkLabel.Tag = this.m_tlTranslators[iIndex].Link;
                tLinkLabel.DoubleClick += new EventHandler(this.LinkControl_DoubleClick);
                this.PnlTranslations.Controls.Add(tLinkLabel);
                iTabIndex++;
            }
        }

        /// <summary>
        /// Reads the target from the sender's Tag and treats an empty string as "nothing to open".
        /// Any exception from the cast or from StartProcess is caught and ignored, so a
        /// double-click never shows an error.
        /// </summary>
        private void LinkControl_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                string sLink = (string)((LinkLabel)sender).Tag;

                if (sLink != "")
                {
                    this.m_tOptions.StartProcess(sLink);
                }
            }
            catch (Exception) { }
        }

        // Language routines
        private void SetLanguage()
        {
            // The form itself
            this.Text = this.m_tLanguage.EntryGetString("FrmInfo.Caption", "Info");

            // Popup
            this.PopCopy.Text = this.m_tLanguage.EntryGetString("FrmInfo.PopCopy", "Copy");

            // Button
            this.BtnOK.Text = this.m_tLanguage.EntryGetString("FrmInfo.BtnOK", "OK");
        }

        /// <summary>
        /// Disposing the components container also disposes PopInfo, which was created with it.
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
        /// Lays out a fixed-size, DPI-scaled dialog centred on its parent. BtnOK returns
        /// DialogResult.OK as the accept button, and PnlTranslations scrolls when its rows
        /// overflow.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PnlBackground = new System.Windows.Forms.Panel();
            this.PnlTranslations = new System.Windows.Forms.Panel();
            this.LblMail = new System.Windows.Forms.LinkLabel();
            this.PopInfo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.LblDorneNia = new System.Windows.Forms.LinkLabel();
            this.LblComment = new System.Windows.Forms.Label();
            this.LblCopyright = new System.Windows.Forms.Label();
            this.LblVersion = new System.Windows.Forms.Label();
            this.LblApplication = new System.Windows.Forms.Label();
            this.ImgIcon = new System.Windows.Forms.PictureBox();
            this.ImgDorneNia = new System.Windows.Forms.PictureBox();
            this.BtnOK = new System.Windows.Forms.Button();
            this.PnlBackground.SuspendLayout();
            this.PopInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgDorneNia)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlBackground.BackColor = System.Drawing.Color.White;
            this.PnlBackground.Controls.Add(this.PnlTranslations);
            this.PnlBackground.Controls.Add(this.LblMail);
            this.PnlBackground.Controls.Add(this.LblDorneNia);
            this.PnlBackground.Controls.Add(this.LblComment);
            this.PnlBackground.Controls.Add(this.LblCopyright);
            this.PnlBackground.Controls.Add(this.LblVersion);
            this.PnlBackground.Controls.Add(this.LblApplication);
            this.PnlBackground.Controls.Add(this.ImgIcon);
            this.PnlBackground.Controls.Add(this.ImgDorneNia);
            this.PnlBackground.Location = new System.Drawing.Point(0, 0);
            this.PnlBackground.Margin = new System.Windows.Forms.Padding(4);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(768, 426);
            this.PnlBackground.TabIndex = 2;
            // 
            // PnlTranslations
            // 
            this.PnlTranslations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.PnlTranslations.AutoScroll = true;
            this.PnlTranslations.Location = new System.Drawing.Point(235, 185);
            this.PnlTranslations.Margin = new System.Windows.Forms.Padding(4);
            this.PnlTranslations.Name = "PnlTranslations";
            this.PnlTranslations.Size = new System.Drawing.Size(530, 238);
            this.PnlTranslations.TabIndex = 9;
            // 
            // LblMail
            // 
            this.LblMail.AutoSize = true;
            this.LblMail.ContextMenuStrip = this.PopInfo;
            this.LblMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LblMail.Location = new System.Drawing.Point(4, 228);
            this.LblMail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LblMail.Name = "LblMail";
            this.LblMail.Size = new System.Drawing.Size(175, 18);
            this.LblMail.TabIndex = 6;
            this.LblMail.TabStop = true;
            this.LblMail.Text = "info@dornenia.example";
            this.LblMail.DoubleClick += new System.EventHandler(this.LblMail_DoubleClick);
            // 
            // PopInfo
            // 
            this.PopInfo.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.PopInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopCopy});
            this.PopInfo.Name = "PopInfo";
            this.PopInfo.Size = new System.Drawing.Size(113, 28);
            // 
            // PopCopy
            // 
            this.PopCopy.Name = "PopCopy";
            this.PopCopy.Size = new System.Drawing.Size(112, 24);
            this.PopCopy.Text = "Copy";
            this.PopCopy.Click += new System.EventHandler(this.PopCopy_Click);
            // 
            // LblDorneNia
            // 
            this.LblDorneNia.AutoSize = true;
            this.LblDorneNia.ContextMenuStrip = this.PopInfo;
            this.LblDorneNia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LblDorneNia.Location = new System.Drawing.Point(4, 199);
            this.LblDorneNia.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LblDorneNia.Name = "LblDorneNia";
            this.LblDorneNia.Size = new System.Drawing.Size(173, 18);
            this.LblDorneNia.TabIndex = 5;
            this.LblDorneNia.TabStop = true;
            this.LblDorneNia.Text = "www.dornenia.example";
            this.LblDorneNia.DoubleClick += new System.EventHandler(this.LblDorneNia_DoubleClick);
            // 
            // LblComment
            // 
            this.LblComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LblComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LblComment.ForeColor = System.Drawing.Color.DimGray;
            this.LblComment.Location = new System.Drawing.Point(248, 116);
            this.LblComment.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LblComment.Name = "LblComment";
            this.LblComment.Size = new System.Drawing.Size(516, 68);
            this.LblComment.TabIndex = 4;
            this.LblComment.Text = "BrivaRio is member of the DorneNia family. This program is ope" +
    "n source (C#/Visual Studio 2022)";
            // 
            // LblCopyright
            // 
            this.LblCopyright.AutoSize = true;
            this.LblCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LblCopyright.Location = new System.Drawing.Point(248, 91);
            this.LblCopyright.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LblCopyright.Name = "LblCopyright";
            this.LblCopyright.Size = new System.Drawing.Size(209, 18);
            this.LblCopyright.TabIndex = 3;
            this.LblCopyright.Text = "Copyright 2024 by Quaravik";
            // 
            // LblVersion
            // 
            this.LblVersion.AutoSize = true;
            this.LblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LblVersion.Location = new System.Drawing.Point(248, 61);
            this.LblVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LblVersion.Name = "LblVersion";
            this.LblVersion.Size = new System.Drawing.Size(77, 18);
            this.LblVersion.TabIndex = 2;
            this.LblVersion.Text = "LblVersion";
            // 
            // LblApplication
            // 
            this.LblApplication.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.LblApplication.Location = new System.Drawing.Point(248, 10);
            this.LblApplication.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LblApplication.Name = "LblApplication";
            this.LblApplication.Size = new System.Drawing.Size(505, 40);
            this.LblApplication.TabIndex = 1;
            this.LblApplication.Text = "BrivaRio";
            // 
            // ImgIcon
            // 
            this.ImgIcon.Image = global::Dictionary.Properties.Resources.Dictionary;
            this.ImgIcon.Location = new System.Drawing.Point(8, 10);
            this.ImgIcon.Margin = new System.Windows.Forms.Padding(4);
            this.ImgIcon.Name = "ImgIcon";
            this.ImgIcon.Size = new System.Drawing.Size(40, 40);
            this.ImgIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ImgIcon.TabIndex = 3;
            this.ImgIcon.TabStop = false;
            // 
            // ImgDorneNia
            // 
            this.ImgDorneNia.Image = global::Dictionary.Properties.Resources.DorneNia2k16;
            this.ImgDorneNia.Location = new System.Drawing.Point(8, 61);
            this.ImgDorneNia.Margin = new System.Windows.Forms.Padding(4);
            this.ImgDorneNia.Name = "ImgDorneNia";
            this.ImgDorneNia.Size = new System.Drawing.Size(200, 124);
            this.ImgDorneNia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ImgDorneNia.TabIndex = 2;
            this.ImgDorneNia.TabStop = false;
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(325, 440);
            this.BtnOK.Margin = new System.Windows.Forms.Padding(4);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(138, 32);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // FrmInfo
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(768, 486);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Info";
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.PopInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ImgIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgDorneNia)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Plain holder for one list entry; all three properties start as empty strings, so an
        /// unset Link still compares equal to "" in LinkControl_DoubleClick.
        /// </summary>
        public class Translator
        {
            public string Language { get; set; }
            public string DisplayName { get; set; }
            public string Link { get; set; }

            public Translator()
            {
                this.Language = "";
                this.DisplayName = "";
                this.Link = "";
            }
        }

        /// <summary>
        /// Container created in InitializeComponent that owns PopInfo and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.PictureBox ImgIcon;
        private System.Windows.Forms.PictureBox ImgDorneNia;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Label LblVersion;
        private System.Windows.Forms.Label LblApplication;
        private System.Windows.Forms.Label LblComment;
        private System.Windows.Forms.Label LblCopyright;
        private System.Windows.Forms.LinkLabel LblDorneNia;
        private System.Windows.Forms.LinkLabel LblMail;
        private System.Windows.Forms.ContextMenuStrip PopInfo;
        private System.Windows.Forms.ToolStripMenuItem PopCopy;
        private System.Windows.Forms.Panel PnlTranslations;
    }
}
