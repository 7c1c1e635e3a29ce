/*
 * Print preview of a table (File > Print): one PrintDocument shown in a PrintPreviewControl, and
 * the same document sent to the printer through a PrintDialog by the Print button. Every page has
 * the title, the header row (row 0 of the content), then as many rows as fit, and its page number
 * at the bottom; each column is as wide as its percentage (row 0 of the column widths) of the
 * printable width, and long cells wrap inside their column. DrawPage lays out and draws one page.
 * Without a printer Mono throws InvalidPrinterException; the window then says so in a message box.
 * Each printed page is drawn on a bitmap first, as Mono places text wrongly on a printer's Graphics.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Dictionary
{
    public class FrmPrintPreview : Form
    {
        // Space between a cell's text and the next column
        private const int ciCellGap = 5;
        // Pixels of the page bitmap per 1/96 inch
        private const int ciPrintScale = 3;
        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;
        private ClassTable m_tContent;
        private ClassTable m_tColumnWidth;
        private string m_sTitle;
        private PrintDocument m_tDocument;
        // The next content row to print (row 0 is the header) and the number of the page drawn last
        private int m_iRow;
        private int m_iPage;
        // The layout of the page drawn last: the column widths and the content rows with their heights
        private float[] m_faColumnWidths;
        private List<int> m_tlRows;
        private List<float> m_tlRowHeights;

        public FrmPrintPreview(Font tFont, ClassInit tLanguage, ClassOptions tOptions, ClassTable tContent, ClassTable tColumnWidth, string sTitle)
        {
            InitializeComponent();
            Font = tFont;
            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            m_tContent = tContent;
            m_tColumnWidth = tColumnWidth;
            m_sTitle = sTitle;
            m_tOptions.m_tFormColors.AssignColorsToForm(this);
            SetLanguage();

            m_tDocument = new PrintDocument();
            m_tDocument.DocumentName = sTitle;
            m_tDocument.BeginPrint += new PrintEventHandler(Document_BeginPrint);
            m_tDocument.PrintPage += new PrintPageEventHandler(Document_PrintPage);

            // A first run of the pages finds the page count, or that there is no printer
            try
            {
                m_tDocument.PrintController = new PreviewPrintController();
                m_tDocument.Print();
                NudPage.Maximum = Math.Max(1, m_iPage);
                PpcPreview.Document = m_tDocument;
            }
            catch (InvalidPrinterException)
            {
                ShowNoPrinterMessage();
            }
        }

        private void Document_BeginPrint(object sender, PrintEventArgs e)
        {
            m_iRow = 1;
            m_iPage = 0;
        }

        private void Document_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Mono draws text on a printer's Graphics in points whatever the page unit, but measures
            // it in pixels; so the page is drawn onto a bitmap, in units of 1/96 inch scaled up for
            // sharpness, which then fills the margins (given in 1/100 inch).
            Rectangle tMargins = e.MarginBounds;
            Rectangle tBounds = new Rectangle(0, 0, tMargins.Width * 96 / 100, tMargins.Height * 96 / 100);

            using (Bitmap tBitmap = new Bitmap(tBounds.Width * ciPrintScale, tBounds.Height * ciPrintScale))
            {
                tBitmap.SetResolution(96, 96);
                using (Graphics tGraphics = Graphics.FromImage(tBitmap))
                {
                    tGraphics.Clear(Color.White);
                    tGraphics.ScaleTransform(ciPrintScale, ciPrintScale);
                    e.HasMorePages = DrawPage(tGraphics, tBounds);
                }
                e.Graphics.DrawImage(tBitmap, tMargins);
            }
        }

        /// <summary>
        /// Draws the next page into tBounds: title, header row, then the rows from m_iRow on while
        /// they fit above the page number (at least one row per page). Returns whether rows are left.
        /// </summary>
        private bool DrawPage(Graphics tGraphics, Rectangle tBounds)
        {
            Font tBoldFont = new Font(Font, FontStyle.Bold);
            int iColumns = m_tContent.GetColumns();
            float fY = tBounds.Top;
            float fBottom;
            float fHeight;
            string sPage;
            SizeF tPageSize;

            m_iPage++;
            m_faColumnWidths = new float[iColumns];
            m_tlRows = new List<int>();
            m_tlRowHeights = new List<float>();
            for (int i = 0; i < iColumns; i++)
            {
                m_faColumnWidths[i] = tBounds.Width * m_tColumnWidth.GetValueAsInt(i, 0) / 100f;
            }

            // The page number, centred on the last line; the rows end above it
            sPage = m_tLanguage.EntryGetString("FrmPrintPreview.Page", "Page") + " " + m_iPage.ToString();
            tPageSize = tGraphics.MeasureString(sPage, Font);
            fBottom = tBounds.Bottom - tPageSize.Height;
            tGraphics.DrawString(sPage, Font, Brushes.Black, tBounds.Left + (tBounds.Width - tPageSize.Width) / 2, fBottom);

            // Title and header row
            tGraphics.DrawString(m_sTitle, tBoldFont, Brushes.Black, new RectangleF(tBounds.Left, fY, tBounds.Width, fBottom - fY));
            fY += tGraphics.MeasureString(m_sTitle, tBoldFont, tBounds.Width).Height * 1.5f;
            fY += DrawRow(tGraphics, 0, tBoldFont, tBounds.Left, fY);
            tGraphics.DrawLine(Pens.Black, tBounds.Left, fY, tBounds.Right, fY);

            // Rows
            while (m_iRow < m_tContent.GetRows())
            {
                fHeight = RowHeight(tGraphics, m_iRow, Font);
                if (fY + fHeight > fBottom && m_tlRows.Count > 0)
                {
                    break;
                }
                DrawRow(tGraphics, m_iRow, Font, tBounds.Left, fY);
                m_tlRows.Add(m_iRow);
                m_tlRowHeights.Add(fHeight);
                fY += fHeight;
                m_iRow++;
            }
            tBoldFont.Dispose();
            return m_iRow < m_tContent.GetRows();
        }

        private float RowHeight(Graphics tGraphics, int iRow, Font tFont)
        {
            float fHeight = 0;

            for (int i = 0; i < m_faColumnWidths.Length; i++)
            {
                fHeight = Math.Max(fHeight, tGraphics.MeasureString(m_tContent.GetValue(i, iRow), tFont, (int)m_faColumnWidths[i] - ciCellGap).Height);
            }
            return fHeight;
        }

        private float DrawRow(Graphics tGraphics, int iRow, Font tFont, float fX, float fY)
        {
            float fHeight = RowHeight(tGraphics, iRow, tFont);

            for (int i = 0; i < m_faColumnWidths.Length; i++)
            {
                tGraphics.DrawString(m_tContent.GetValue(i, iRow), tFont, Brushes.Black, new RectangleF(fX, fY, (int)m_faColumnWidths[i] - ciCellGap, fHeight));
                fX += m_faColumnWidths[i];
            }
            return fHeight;
        }

        private void ShowNoPrinterMessage()
        {
            FrmMessageBox tMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this);

            tMessageBox.DoMessageBox(m_tLanguage.EntryGetString("FrmPrintPreview.NoPrinter", "No printer is installed."), FrmMessageBox.MessageBoxType.MBT_ERROR);
        }

        private void NudPage_ValueChanged(object sender, EventArgs e)
        {
            PpcPreview.StartPage = (int)NudPage.Value;
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            PrintDialog tPrintDialog;
            PrintController tPreviewController = m_tDocument.PrintController;

            // Mono's PrintDialog itself fails when there is no printer (any more)
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                ShowNoPrinterMessage();
                return;
            }
            tPrintDialog = new PrintDialog();
            tPrintDialog.Document = m_tDocument;
            if (tPrintDialog.ShowDialog() == DialogResult.OK)
            {
                m_tDocument.PrintController = new StandardPrintController();
                m_tDocument.Print();
                m_tDocument.PrintController = tPreviewController;
            }
        }

        // Language routines
        private void SetLanguage()
        {
            Text = m_tLanguage.EntryGetString("FrmPrintPreview.Caption", "Print preview");
            LblPage.Text = m_tLanguage.EntryGetString("FrmPrintPreview.LblPage", "Page:");
            BtnPrint.Text = m_tLanguage.EntryGetString("FrmPrintPreview.BtnPrint", "Print");
            BtnClose.Text = m_tLanguage.EntryGetString("FrmPrintPreview.BtnClose", "Close");
        }

        private void InitializeComponent()
        {
            this.PnlBackground = new System.Windows.Forms.Panel();
            this.PpcPreview = new System.Windows.Forms.PrintPreviewControl();
            this.LblPage = new System.Windows.Forms.Label();
            this.NudPage = new System.Windows.Forms.NumericUpDown();
            this.BtnPrint = new System.Windows.Forms.Button();
            this.BtnClose = new System.Windows.Forms.Button();
            this.PnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudPage)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlBackground.BackColor = System.Drawing.Color.White;
            this.PnlBackground.Controls.Add(this.PpcPreview);
            this.PnlBackground.Location = new System.Drawing.Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(800, 840);
            this.PnlBackground.TabIndex = 4;
            // 
            // PpcPreview
            // 
            this.PpcPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PpcPreview.Location = new System.Drawing.Point(0, 0);
            this.PpcPreview.Name = "PpcPreview";
            this.PpcPreview.Size = new System.Drawing.Size(800, 840);
            this.PpcPreview.TabIndex = 0;
            // 
            // LblPage
            // 
            this.LblPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblPage.AutoSize = true;
            this.LblPage.Location = new System.Drawing.Point(12, 859);
            this.LblPage.Name = "LblPage";
            this.LblPage.Size = new System.Drawing.Size(40, 18);
            this.LblPage.TabIndex = 3;
            this.LblPage.Text = "Page:";
            // 
            // NudPage
            // 
            this.NudPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.NudPage.Location = new System.Drawing.Point(70, 856);
            this.NudPage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NudPage.Name = "NudPage";
            this.NudPage.Size = new System.Drawing.Size(70, 24);
            this.NudPage.TabIndex = 2;
            this.NudPage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NudPage.ValueChanged += new System.EventHandler(this.NudPage_ValueChanged);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnPrint.Location = new System.Drawing.Point(506, 852);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(138, 32);
            this.BtnPrint.TabIndex = 0;
            this.BtnPrint.Text = "Print";
            this.BtnPrint.UseVisualStyleBackColor = true;
            this.BtnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnClose.Location = new System.Drawing.Point(650, 852);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(138, 32);
            this.BtnClose.TabIndex = 1;
            this.BtnClose.Text = "Close";
            this.BtnClose.UseVisualStyleBackColor = true;
            // 
            // FrmPrintPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnClose;
            this.ClientSize = new System.Drawing.Size(800, 900);
            this.Controls.Add(this.LblPage);
            this.Controls.Add(this.NudPage);
            this.Controls.Add(this.BtnPrint);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.PnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MinimizeBox = false;
            this.Name = "FrmPrintPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print preview";
            this.PnlBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NudPage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.PrintPreviewControl PpcPreview;
        private System.Windows.Forms.Label LblPage;
        private System.Windows.Forms.NumericUpDown NudPage;
        private System.Windows.Forms.Button BtnPrint;
        private System.Windows.Forms.Button BtnClose;
    }
}
