/*
 * Lets a user pick heading, row, background and selection colors, fonts and the grid-line setting
 * for one C1FlexGridClassic grid, an optional second grid and an optional list of further grids. A
 * constructor copies the first grid's current styling into public fields. The picker buttons
 * change only those fields and their preview buttons, through one shared ColorDialog and one
 * FontDialog, so no grid changes until OK. OK writes the fields to every grid, can tint rows by a
 * buysell column, saves the layout through SaveAndRestore3 and closes. Restore Default writes
 * fixed values and saves instead. Callers set formName and the MBP mode through
 * ColorFontSetFormName before the form loads, because Load and both save paths read them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;


namespace Trading
{
    public class ColorFontSettings : System.Windows.Forms.Form
    {
        #region Function-Variables Declaration
        
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnEvenRowColor;
        private System.Windows.Forms.Button btnOddRowColor;
        private System.Windows.Forms.Button btnRowFont;
        private System.Windows.Forms.Button btnTableFont;
        private System.Windows.Forms.Button btnTableColor;
        private System.Windows.Forms.Button btnRestoreDefault;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btn_HeadColor;
        private System.Windows.Forms.Button btn_HeadFont;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btn_RowEvenColor;
        private System.Windows.Forms.Button btn_RowOddColor;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// One color dialog serves every color button, so each handler first seeds it with that
        /// setting's current value; otherwise it would open on whatever the previous button chose.
        /// </summary>
        private System.Windows.Forms.ColorDialog m_colorDlg = new ColorDialog();
        /// <summary>
        /// One font dialog serves both the heading and the row font buttons, and each handler seeds
        /// both its font and its color before opening it.
        /// </summary>
        private System.Windows.Forms.FontDialog m_fontDlg = new FontDialog();
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_RowFont;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These public fields are the dialog's working copy of the styling. The constructors fill
        /// them from the grid, the picker buttons change them, and only OK or isOrderStatus writes
        /// them back to the grids.
        /// </summary>
        public Color m_HeadColor;
        public Font m_HeadFont;
        public Color m_OddRowColor;
        public Color m_GridBackColor;
        public Color m_OddRowFontColor;
        public Color m_EvenRowFontColor;
        public Color m_EvenRowColor;
        public Font m_RowFont;
        public Color m_RowFontColor;
        public Color m_HeadFontColor;
        public Color m_SelColor;
        public string m_Gridcellcheck;
        /// <summary>
        /// The grid being edited. Every constructor requires it to be non-null, because they read
        /// its styling straight away.
        /// </summary>
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic m_Grid;
        /// <summary>
        /// Optional second grid. Only the three-argument constructor sets it, so every use of it is
        /// guarded by a null check.
        /// </summary>
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic m_Grid1;
        /// <summary>
        /// Starts as the caller's b_Classic value and is inverted on each accepted dialog choice.
        /// Restore Default sets it to false.
        /// </summary>
        public bool b_ColorChanged;
        public Form formName;
        /// <summary>
        /// Read by the caller after closing. OK sets it to the odd-row color and Sellcolor to the
        /// even-row color. Restore Default on a buysell grid resets both to these initial values.
        /// </summary>
        public Color BuyColor = Color.CornflowerBlue;
        public Color Sellcolor = Color.OrangeRed;
        private Color buyRwClr;
        private Color sellRwClr;
        /// <summary>
        /// Filled by Restore Default with the names of the columns that were visible, and then used
        /// to decide which columns to hide again.
        /// </summary>
        public List<string> a_VisibleColoumnList = new List<string>();
        /// <summary>
        /// Extra grids that get the same styling on OK. Only the constructor that takes a grid list
        /// fills it; otherwise it stays empty and ApplyToAllGrid is skipped.
        /// </summary>
        private List<C1.Win.C1FlexGrid.Classic.C1FlexGridClassic> gridList = new List<C1.Win.C1FlexGrid.Classic.C1FlexGridClassic>();

        /// <summary>
        /// IsApply is set to true by OK and by Restore Default, and isOkClick only by OK, so a
        /// caller can tell whether the dialog changed anything.
        /// </summary>
        public bool IsApply = false;
        public bool isOkClick = false;
        public Size formsize;
        /// <summary>
        /// 0 until a button acts, 1 after OK, 2 after Restore Default.
        /// </summary>
        public int isDefault = 0;
        public bool isMbp = false;
        public bool isRestored = false;
        bool isMBPRestore = false;
        /// <summary>
        /// True when the latest font choice was the heading font. In MBP mode this keeps OK from
        /// also overwriting the row font.
        /// </summary>
        public bool IsHeadingOnly = false;
        /// <summary>
        /// Static, so every instance shares it. setLabelName and setLabelNameForPositionForm set it
        /// to switch on per-row buysell tinting. The first two constructors reset it, but the
        /// two-grid constructor leaves the previous value in place.
        /// </summary>
        public static bool isNotWatch = false;
        private Button button2;
        private Button btnSelectedrowcolor;
        private Label label2;
        private SaveAndRestore3 saveandrestre;
        #endregion


        #region CONSTRUCTOR & LOADS
        /// <summary>
        /// Copies the grid's background, heading font and color, row font and color, row colors and
        /// selection color into the working fields. It runs InitializeComponent only after that,
        /// then sets the separator checkbox from whether the grid currently draws grid lines.
        /// </summary>
        public ColorFontSettings(ref C1.Win.C1FlexGrid.Classic.C1FlexGridClassic watch, bool b_Classic)
        {
            isNotWatch = false;
            m_Grid = watch;
            b_ColorChanged = b_Classic;
            m_GridBackColor = m_Grid.BackColorBkg;
            m_HeadFont = m_Grid.Styles.Fixed.Font;
            m_RowFont = m_Grid.Font;
            m_RowFontColor = m_Grid.ForeColor;
            m_HeadColor = m_Grid.BackColorFixed;
            m_OddRowColor = m_Grid.BackColorAlternate;
            m_EvenRowColor = m_Grid.BackColor;
            m_HeadFontColor = m_Grid.Styles.Fixed.ForeColor;
            m_SelColor = m_Grid.BackColorSel;
            InitializeComponent();
            this.Icon = Trading.MdiTrading.Appl_Ion;
            if (m_Grid.GridLines == GridStyleSettings.flexGridNone)
            {
                checkBox1.Checked = false;
            }
            else
            {
                checkBox1.Checked = true;
            }
            saveandrestre = new SaveAndRestore3();
        }
        /// <summary>
        /// Same as the single-grid constructor, but it also stores the list of extra grids that OK
        /// styles through ApplyToAllGrid.
        /// </summary>
        public ColorFontSettings(ref C1.Win.C1FlexGrid.Classic.C1FlexGridClassic watch, bool b_Classic,List<C1.Win.C1FlexGrid.Classic.C1FlexGridClassic> grids)
        {
            isNotWatch = false;
            m_Grid = watch;
            b_ColorChanged = b_Classic;
            m_GridBackColor = m_Grid.BackColorBkg;
            m_HeadFont = m_Grid.Styles.Fixed.Font;
            m_RowFont = m_Grid.Font;
            m_RowFontColor = m_Grid.ForeColor;
            m_HeadColor = m_Grid.BackColorFixed;
            m_OddRowColor = m_Grid.BackColorAlternate;
            m_EvenRowColor = m_Grid.BackColor;
            m_HeadFontColor = m_Grid.Styles.Fixed.ForeColor;
            m_SelColor = m_Grid.BackColorSel;
            InitializeComponent();
            this.Icon = Trading.MdiTrading.Appl_Ion;
            if (m_Grid.GridLines == GridStyleSettings.flexGridNone)
            {
                checkBox1.Checked = false;
            }
            else
            {
                checkBox1.Checked = true;
            }
            saveandrestre = new SaveAndRestore3();

            // The list reference is stored, not copied, so grids the caller adds later are styled
            // too.
            gridList = grids;
        }

        /// <summary>
        /// Two-grid form. It copies the first grid's background, heading font, row font, heading
        /// color, row colors and selection color onto the second grid right away, before the dialog
        /// is shown. Foreground colors are not copied, and unlike the other constructors it does
        /// not set the icon or reset isNotWatch.
        /// </summary>
        public ColorFontSettings(ref C1.Win.C1FlexGrid.Classic.C1FlexGridClassic watch, ref C1.Win.C1FlexGrid.Classic.C1FlexGridClassic watchMBO, bool b_Classic)
        {
            m_Grid = watch;
            m_Grid1 = watchMBO;
            b_ColorChanged = b_Classic;
            m_GridBackColor = m_Grid.BackColorBkg;
            m_Grid1.BackColorBkg = m_Grid.BackColorBkg;
            m_HeadFont = m_Grid.Styles.Fixed.Font;
            m_Grid1.Styles.Fixed.Font = m_Grid.Styles.Fixed.Font;
            m_RowFont = m_Grid.Font;
            m_Grid1.Font = m_Grid.Font;
            m_RowFontColor = m_Grid.ForeColor;
            m_HeadColor = m_Grid.BackColorFixed;
            m_Grid1.BackColorFixed = m_Grid.BackColorFixed;
            m_OddRowColor = m_Grid.BackColorAlternate;
            m_Grid1.BackColorAlternate = m_Grid.BackColorAlternate;
            m_EvenRowColor = m_Grid.BackColor;
            m_Grid1.BackColor = m_Grid.BackColor;
            m_HeadFontColor = m_Grid.Styles.Fixed.ForeColor;
            m_SelColor = m_Grid.BackColorSel;
            m_Grid1.BackColorSel = m_Grid.BackColorSel;
            InitializeComponent();
            if (m_Grid.GridLines == GridStyleSettings.flexGridNone)
            {
                checkBox1.Checked = false;
            }
            else
            {
                checkBox1.Checked = true;
            }
            saveandrestre = new SaveAndRestore3();
        }
        /// <summary>
        /// After OK in the font dialog, stores the heading font and color, shows them on the button
        /// and marks the last font change as heading-only.
        /// </summary>
        private void btn_HeadFont_Click(object sender, System.EventArgs e)
        {
            m_fontDlg.Font = m_HeadFont;
            m_fontDlg.Color = m_HeadFontColor;
            if (m_fontDlg.ShowDialog() == DialogResult.OK)
            {
                m_HeadFontColor = m_fontDlg.Color;
                m_HeadFont = m_fontDlg.Font;
                btn_HeadFont.Font = m_HeadFont;
                btn_HeadFont.Text = m_HeadFont.Name;
                btn_HeadFont.ForeColor = m_HeadFontColor;
                b_ColorChanged = !(b_ColorChanged);
                IsHeadingOnly = true;
                // Resyncs the row text color with what the row font button shows. In MBP mode Load
                // set that button from the second grid's foreground color.
                m_RowFontColor = btn_RowFont.ForeColor;
            }
        }

        private void btn_HeadColor_Click(object sender, System.EventArgs e)
        {
            m_colorDlg.Color = m_HeadColor;
            if (m_colorDlg.ShowDialog() == DialogResult.OK)
            {
                m_HeadColor = m_colorDlg.Color;
                btn_HeadColor.BackColor = m_HeadColor;
                b_ColorChanged = !(b_ColorChanged);
            }
        }
        private void btn_RowOddColor_Click(object sender, System.EventArgs e)
        {
            m_colorDlg.Color = m_OddRowColor;
            if (m_colorDlg.ShowDialog() == DialogResult.OK)
            {
                m_OddRowColor = m_colorDlg.Color;
                btn_RowOddColor.BackColor = m_OddRowColor;
                b_ColorChanged = !(b_ColorChanged);
            }
        }
        private void btn_RowEvenColor_Click(object sender, System.EventArgs e)
        {
            m_colorDlg.Color = m_EvenRowColor;
            if (m_colorDlg.ShowDialog() == DialogResult.OK)
            {
                m_EvenRowColor = m_colorDlg.Color;
                btn_RowEvenColor.BackColor = m_EvenRowColor;
                b_ColorChanged = !(b_ColorChanged);
            }
        }
        private void btn_RowFont_Click(object sender, System.EventArgs e)
        {
            // In MBP mode with a second grid, the dialog starts from that grid's live font and
            // color rather than from the values copied from the first grid.
            m_fontDlg.Font = ((isMbp && m_Grid1 != null) ? (m_Grid1.Font) : (m_RowFont));
            m_fontDlg.Color = ((isMbp && m_Grid1 != null) ? (m_Grid1.ForeColor) : (m_RowFontColor));
            if (m_fontDlg.ShowDialog() == DialogResult.OK)
            {
                m_RowFont = m_fontDlg.Font;
                m_RowFontColor = m_fontDlg.Color;
                btn_RowFont.Font = m_RowFont;
                btn_RowFont.Text = m_RowFont.Name;
                btn_RowFont.ForeColor = m_RowFontColor;
                b_ColorChanged = !(b_ColorChanged);
                // A row font choice clears the heading-only flag, so OK applies the row font even
                // in MBP mode.
                IsHeadingOnly = false;
            }
        }

        /// <summary>
        /// Applies the working fields to the first grid, then to the second grid and the extra
        /// grids, saves the layout and closes. Any grid change made here is already on screen,
        /// whatever happens with the save.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // MBP mode resets six column widths on each grid and leaves selection colors alone. It
            // therefore needs at least six columns on each grid, or the ColumnCollection index
            // fails.
            if (isMbp)
            {
                m_Grid.ColumnCollection[0].Width = 50;
                m_Grid.ColumnCollection[1].Width = 60;
                m_Grid.ColumnCollection[2].Width = 60;
                m_Grid.ColumnCollection[3].Width = 60;
                m_Grid.ColumnCollection[4].Width = 60;
                m_Grid.ColumnCollection[5].Width = 57;

                if (m_Grid1 != null)
                {
                    m_Grid1.ColumnCollection[0].Width = 42;
                    m_Grid1.ColumnCollection[1].Width = 65;
                    m_Grid1.ColumnCollection[2].Width = 43;
                    m_Grid1.ColumnCollection[3].Width = 50;
                    m_Grid1.ColumnCollection[4].Width = 50;
                    m_Grid1.ColumnCollection[5].Width = 50;
                }
            }
            else
            {
                m_Grid.BackColorSel = m_SelColor;
                m_Grid.Styles.Focus.BackColor = m_SelColor;
                m_Grid.Styles.Search.BackColor = m_Grid.BackColorSel;
                if (m_Grid1 != null)
                {
                    m_Grid1.BackColorSel = m_SelColor;
                    m_Grid1.Styles.Focus.BackColor = m_SelColor;
                    m_Grid1.Styles.Search.BackColor = m_Grid.BackColorSel;
                }
            }
            // The checkbox maps to flat lines in a fixed color on both cells and headings, or to
            // no lines at all.
            if (checkBox1.Checked == true)
            {
                m_Grid.GridLinesFixed = GridStyleSettings.flexGridFlat;
                m_Grid.GridLines = GridStyleSettings.flexGridFlat;
                m_Grid.GridColor = Color.FromArgb(-2830136);
                m_Grid.GridColorFixed = Color.FromArgb(-2830136);
            }
            else
            {
                m_Grid.GridLines = GridStyleSettings.flexGridNone;
                m_Grid.GridLinesFixed = GridStyleSettings.flexGridNone;
            }
            m_Grid.BackColorFixed = m_HeadColor;
            m_Grid.Styles.Fixed.Font = m_HeadFont;
            m_Grid.Styles.Fixed.ForeColor = m_HeadFontColor;

            // The row font is skipped only when both conditions hold: MBP mode and a heading font
            // as the latest font choice. For example, isMbp true with IsHeadingOnly true skips it,
            // while isMbp false always applies it.
            if (IsHeadingOnly == false || !isMbp)
            {
                m_Grid.Font = m_RowFont;
            }
            if (!isMbp)
            {
                m_Grid.ForeColor = m_RowFontColor;
            }

            m_Grid.BackColorBkg = m_GridBackColor;
            m_Grid.BackColor = m_EvenRowColor;
            m_Grid.BackColorAlternate = m_OddRowColor;
            if (!isMbp)
            {
                m_Grid.BackColorSel = m_SelColor;
                m_Grid.Styles.Focus.BackColor = m_SelColor;
                m_Grid.Styles.Search.BackColor = m_Grid.BackColorSel;
            }
            // The odd-row color doubles as the buy color and the even-row color as the sell color,
            // matching the labels setLabelName puts next to those buttons.
            BuyColor = m_OddRowColor;
            Sellcolor = m_EvenRowColor;
            IsApply = true;
            isOkClick = true;
            isDefault = 1;
            // Buysell tinting colors each whole data row by its buysell value, from column 0 to
            // the last column. Row 0 is skipped by starting at 1. Every scanned row needs a
            // non-null buysell value, because ToString is called on it. Values other than BUY or
            // SELL leave the row as it is. A grid named fgcOrderStatus is never tinted.
            if (isNotWatch)
            {
                if (m_Grid.ColumnCollection.Contains("buysell") && m_Grid.Name != "fgcOrderStatus")
                {
                    for (int i = 1; i < m_Grid.Rows; i++)
                    {
                        string BuySell = ((m_Grid.GetData(i, "buysell"))).ToString();
                        if (BuySell.Equals("BUY"))
                        {
                            m_Grid.set_Cell(CellPropertySettings.flexcpBackColor, i, 0,
                             i, m_Grid.Cols-1, m_OddRowColor);
                        }
                        else if (BuySell.Equals("SELL"))
                        {
                            m_Grid.set_Cell(CellPropertySettings.flexcpBackColor, i, 0,
                             i, m_Grid.Cols-1, m_EvenRowColor);
                        }
                    }
                    m_Grid.BackColor = m_EvenRowColor;
                    m_Grid.BackColorAlternate = m_OddRowColor;
                }

            }
            if (m_Grid1 != null)
            {
                if (checkBox1.Checked == true)
                {
                    m_Grid1.GridLinesFixed = GridStyleSettings.flexGridFlat;
                    m_Grid1.GridLines = GridStyleSettings.flexGridFlat;
                    m_Grid1.GridColor = Color.FromArgb(-2830136);
                    m_Grid1.GridColorFixed = Color.FromArgb(-2830136);
                }
                else
                {
                    m_Grid1.GridLines = GridStyleSettings.flexGridNone;
                    m_Grid1.GridLinesFixed = GridStyleSettings.flexGridNone;
                }
                m_Grid1.BackColorFixed = m_HeadColor;
                m_Grid1.Styles.Fixed.Font = m_HeadFont;
                m_Grid1.Styles.Fixed.ForeColor = m_HeadFontColor;
                if (IsHeadingOnly == false || !isMbp)
                {
                    m_Grid1.Font = m_RowFont;
                }

                // Unlike the first grid, the second grid always gets the row text color, MBP mode
                // or not.
                m_Grid1.ForeColor = m_RowFontColor;
                m_Grid1.BackColorBkg = m_GridBackColor;
                m_Grid1.BackColor = m_EvenRowColor;
                m_Grid1.BackColorAlternate = m_OddRowColor;
                if (!isMbp)
                {
                    m_Grid1.BackColorSel = m_SelColor;
                    m_Grid1.Styles.Focus.BackColor = m_SelColor;
                    m_Grid1.Styles.Search.BackColor = m_Grid.BackColorSel;
                }
                BuyColor = m_OddRowColor;
                Sellcolor = m_EvenRowColor;
                IsApply = true;
                m_Grid1.Refresh();
            }
            m_Grid.Refresh();
            // Clears the heading-only flag before ApplyToAllGrid runs, so every extra grid also
            // gets the row font.
            IsHeadingOnly = false;
            if (gridList.Count > 0)
            {
                ApplyToAllGrid();
            }
            saveandrestre = new SaveAndRestore3();
            string name = "";
            // A save name is passed only when the active workspace uses the cascade style;
            // otherwise it stays empty.
            if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                name = MdiTrading.m_ActiveWorkSpc.m_wrkSpcName;
            }
            saveandrestre.Save(formName, m_Grid, m_Grid1, false, name);
            saveandrestre.CloseFile();
            Close();
        }
        /// <summary>
        /// Applies the same styling as OK to each grid in gridList, but never sets ForeColor. The
        /// loop variable reuses the name m_Grid, so inside the loop every reference means the list
        /// element, not the dialog's field. The buysell tinting therefore checks each listed grid's
        /// own columns and name.
        /// </summary>
        private void ApplyToAllGrid()
        {
            foreach (C1.Win.C1FlexGrid.Classic.C1FlexGridClassic m_Grid in gridList)
            {
                if (!isMbp)
                {
                    m_Grid.BackColorSel = m_SelColor;
                    m_Grid.Styles.Focus.BackColor = m_SelColor;
                    m_Grid.Styles.Search.BackColor = m_Grid.BackColorSel;
                }
                if (checkBox1.Checked == true)
                {
                    m_Grid.GridLinesFixed = GridStyleSettings.flexGridFlat;
                    m_Grid.GridLines = GridStyleSettings.flexGridFlat;
                    m_Grid.GridColor = Color.FromArgb(-2830136);
                    m_Grid.GridColorFixed = Color.FromArgb(-2830136);
                }
                else
                {
                    m_Grid.GridLines = GridStyleSettings.flexGridNone;
                    m_Grid.GridLinesFixed = GridStyleSettings.flexGridNone;
                }
                m_Grid.BackColorFixed = m_HeadColor;
                m_Grid.Styles.Fixed.Font = m_HeadFont;
                m_Grid.Styles.Fixed.ForeColor = m_HeadFontColor;

                if (IsHeadingOnly == false || !isMbp)
                {
                    m_Grid.Font = m_RowFont;
                }
                m_Grid.BackColorBkg = m_GridBackColor;
                m_Grid.BackColor = m_EvenRowColor;
                m_Grid.BackColorAlternate = m_OddRowColor;
                if (!isMbp)
                {
                    m_Grid.BackColorSel = m_SelColor;
                    m_Grid.Styles.Focus.BackColor = m_SelColor;
                    m_Grid.Styles.Search.BackColor = m_Grid.BackColorSel;
                }
                if (isNotWatch)
                {
                    if (m_Grid.ColumnCollection.Contains("buysell") && m_Grid.Name != "fgcOrderStatus")
                    {
                        for (int i = 1; i < m_Grid.Rows; i++)
                        {
                            string BuySell = ((m_Grid.GetData(i, "buysell"))).ToString();
                            if (BuySell.Equals("BUY"))
                            {
                                m_Grid.set_Cell(CellPropertySettings.flexcpBackColor, i, 0,
                                 i, m_Grid.Cols - 1, m_OddRowColor);
                            }
                            else if (BuySell.Equals("SELL"))
                            {
                                m_Grid.set_Cell(CellPropertySettings.flexcpBackColor, i, 0,
                                 i, m_Grid.Cols - 1, m_EvenRowColor);
                            }
                        }
                        m_Grid.BackColor = m_EvenRowColor;
                        m_Grid.BackColorAlternate = m_OddRowColor;
                        
                    }
                }
                m_Grid.Refresh();
            }
        }
        /// <summary>
        /// Lets a caller turn off the selected-row color button. OK still writes m_SelColor, which
        /// then keeps the value copied from the grid.
        /// </summary>
        public void disableSelFont()
        {
            btnSelectedrowcolor.Enabled = false;
        }
        /// <summary>
        /// Must run before the form loads. Load reads isMbp, and both OK and Restore Default pass
        /// formName to the save. The MBP branch of Restore Default also resizes formName.
        /// </summary>
        public void ColorFontSetFormName(Form frmName, bool isMBP)
        {
            formName = frmName;
            isMbp = isMBP;
        }
        /// <summary>
        /// Relabels the odd and even row color buttons as buy and sell colors, and switches on
        /// buysell tinting for OK, ApplyToAllGrid and Restore Default.
        /// </summary>
        public void setLabelName()
        {
            isNotWatch = true;
            this.label8.Text = "";
            this.label8.Text = "Buy Row Color";
            this.label7.Text = "";
            this.label7.Text = "Sell Row Color";
        }
        /// <summary>
        /// Switches on buysell tinting but keeps the odd and even labels.
        /// </summary>
        public void setLabelNameForPositionForm()
        {
            isNotWatch = true;
            this.label8.Text = "Odd Row Color";
            this.label7.Text = "Even Row Color";
        }
        /// <summary>
        /// Hides both row color pickers and their labels. The row color fields keep the values
        /// copied from the grid, and OK still applies them.
        /// </summary>
        public void hideBuySell()
        {
            label7.Visible = false;
            label8.Visible = false;
            btn_RowOddColor.Visible = false;
            btn_RowEvenColor.Visible = false;
        }
        /// <summary>
        /// Applies the working fields straight to the first grid without closing or saving, with no
        /// MBP or heading-only conditions. For a buysell grid it first clears per-cell styles so
        /// earlier row tints do not remain, then colors BUY rows with the odd-row color and SELL
        /// rows with the even-row color.
        /// </summary>
        public void isOrderStatus()
        {
            if (m_Grid.ColumnCollection.Contains("buysell") && m_Grid.Name != "fgcOrderStatus")
            {
                for (int j = 0; j < m_Grid.Rows - 1; j++)
                {
                    for (int i = 0; i < m_Grid.Cols - 1; i++)
                    {
                        m_Grid.Clear(ClearFlags.Style, j, i);
                    }
                }
                for (int i = 1; i < m_Grid.Rows; i++)
                {
                    string BuySell = ((m_Grid.GetData(i, "buysell"))).ToString();
                    if (BuySell.Equals("BUY"))
                    {
                        m_Grid.set_Cell(CellPropertySettings.flexcpBackColor, i, 0,
                         i, m_Grid.Cols - 1, m_OddRowColor);
                    }
                    else if (BuySell.Equals("SELL"))
                    {
                        m_Grid.set_Cell(CellPropertySettings.flexcpBackColor, i, 0,
                         i, m_Grid.Cols - 1, m_EvenRowColor);
                    }
                }
            }
            if (checkBox1.Checked == true)
            {
                m_Grid.GridLinesFixed = GridStyleSettings.flexGridFlat;
                m_Grid.GridLines = GridStyleSettings.flexGridFlat;
                m_Grid.GridColor = Color.FromArgb(-2830136);
                m_Grid.GridColorFixed = Color.FromArgb(-2830136);
            }
            else
            {
                m_Grid.GridLines = GridStyleSettings.flexGridNone;
                m_Grid.GridLinesFixed = GridStyleSettings.flexGridNone;
            }
            m_Grid.BackColorFixed = m_HeadColor;
            m_Grid.Styles.Fixed.Font = m_HeadFont;
            m_Grid.Styles.Fixed.ForeColor = m_HeadFontColor;

            m_Grid.Font = m_RowFont;

            m_Grid.ForeColor = m_RowFontColor;
            m_Grid.BackColorBkg = m_GridBackColor;
            m_Grid.Styles.Focus.BackColor = m_SelColor;
            m_Grid.Styles.Search.BackColor = m_SelColor;
            m_Grid.BackColorSel = m_SelColor;
            m_Grid.BackColor = m_EvenRowColor;
            m_Grid.BackColorAlternate = m_OddRowColor;

            m_Grid.Refresh();

        }
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows the current settings on the preview buttons. ShowColor is switched on here because
        /// the font handlers read the text color back from the font dialog.
        /// </summary>
        private void ColorFontSettings_Load(object sender, System.EventArgs e)
        {
            btn_HeadFont.Font = m_HeadFont;
            btn_HeadFont.Text = m_HeadFont.Name;
            btn_RowFont.Font = m_RowFont;
            btn_HeadFont.ForeColor = m_HeadFontColor;
            // In MBP mode the row font button shows the second grid's font name and color, and
            // m_RowFontColor is taken from that grid.
            if (isMbp && m_Grid1 != null)
            {
                btn_RowFont.Text = m_Grid1.Font.Name;
                btn_RowFont.ForeColor = m_Grid1.ForeColor;
                m_RowFontColor = m_Grid1.ForeColor;
            }
            else
            {
                btn_RowFont.Text = m_RowFont.Name;
                btn_RowFont.ForeColor = m_RowFontColor;
            }
            btn_HeadColor.BackColor = m_HeadColor;
            btn_RowOddColor.BackColor = m_OddRowColor;
            btn_RowEvenColor.BackColor = m_EvenRowColor;
            button2.BackColor = m_GridBackColor;
            btnSelectedrowcolor.BackColor = m_SelColor;
            m_fontDlg.ShowColor = true;

        }
        /// <summary>
        /// Sets the row colors from a caller's buy and sell colors. The sell color becomes the
        /// odd-row color and the buy color the even-row color.
        /// </summary>
        public void fontChanges(System.Drawing.Color buyRowClr, System.Drawing.Color sellRowClr)
        {
            buyRwClr = buyRowClr;
            sellRwClr = sellRowClr;
            m_OddRowColor = sellRwClr;
            m_EvenRowColor = buyRwClr;
        }
        #endregion

        /// <summary>
        /// Escape closes the form from any control, because KeyPreview is on and the form sees keys
        /// before its controls.
        /// </summary>
        private void ColorFontSettings_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Resets the grids to built-in styling, saves, and closes. It does not go through OK.
        /// </summary>
        private void btnRestoreDefault_Click(object sender, System.EventArgs e)
        {
            string name = "";
            if( MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                name = MdiTrading.m_ActiveWorkSpc.m_wrkSpcName;
            }

            // MBP mode resets only the form size and the row font of both grids. It then has
            // SaveAndRestore3 rebuild the column details and saves, closing the file after each
            // step.
            if (isMbp)
            {
                IsApply = true;
                isDefault = 2;
                isMBPRestore = true;
                formName.Width = 663;
                formName.Height = 187;
                m_Grid.Font = new System.Drawing.Font("Tahoma", 9.00F, System.Drawing.FontStyle.Regular);
                // m_Grid1 is null for a one-grid dialog.
                if (m_Grid1 != null)
                {
                    m_Grid1.Font = new System.Drawing.Font("Tahoma", 9.00F, System.Drawing.FontStyle.Regular);
                }

                isRestored = true;
                saveandrestre = new SaveAndRestore3();
                
                saveandrestre.setColumnDetails(m_Grid,m_Grid1, formName, false);
                saveandrestre.CloseFile();
                saveandrestre.Save(formName, m_Grid, m_Grid1, false, name);
                saveandrestre.CloseFile();
                isMBPRestore = true;
                
            }
            else
            {
                // Non-MBP mode sets fixed fonts, colors and flat grid lines on the first grid, and
                // on the second grid if one exists.
                m_Grid.GridLines = GridStyleSettings.flexGridFlat;
                m_Grid.BackColorSel = System.Drawing.Color.FromArgb(-6751336);
                m_Grid.Styles.Focus.BackColor = System.Drawing.Color.FromArgb(-6751336);
                m_Grid.Styles.Search.BackColor = m_Grid.BackColorSel;

                m_Grid.Font = new System.Drawing.Font("Tahoma", 9.00F, System.Drawing.FontStyle.Bold);
                m_Grid.BackColorBkg = System.Drawing.Color.FromArgb(-4268551);
                m_Grid.GridLinesFixed = GridStyleSettings.flexGridFlat;
                m_Grid.BackColorFixed = System.Drawing.Color.FromArgb(-5658199);
                m_Grid.ForeColor = System.Drawing.Color.Black;
                m_Grid.ForeColorSel = System.Drawing.Color.Black;
                m_Grid.Styles.Fixed.ForeColor = System.Drawing.Color.FromArgb(-16777216);
                m_Grid.GridColorFixed = System.Drawing.Color.FromArgb(-8355712);
                m_Grid.GridColor = System.Drawing.Color.FromArgb(-2830136);
                m_Grid.Styles.Fixed.Font = new System.Drawing.Font("Tahoma", 8.00F);
                IsApply = true;
                if (!isMbp && m_Grid1 != null)
                {
                    m_Grid1.BackColorBkg = System.Drawing.Color.FromArgb(-4268551);
                    m_Grid1.Styles.Fixed.ForeColor = System.Drawing.Color.Black;
                    m_Grid1.GridLines = GridStyleSettings.flexGridFlat;

                    m_Grid1.GridLinesFixed = GridStyleSettings.flexGridFlat;
                    m_Grid1.BackColorFixed = System.Drawing.Color.FromArgb(-5658199);
                    m_Grid1.ForeColor = System.Drawing.Color.Black;
                    m_Grid1.ForeColorSel = System.Drawing.Color.Black;
                    m_Grid1.Styles.Fixed.ForeColor = System.Drawing.Color.FromArgb(-16777216);
                    m_Grid1.GridColorFixed = System.Drawing.Color.FromArgb(-8355712);
                    m_Grid1.GridColor = System.Drawing.Color.FromArgb(-2830136);
                    m_Grid1.BackColorSel = System.Drawing.Color.FromArgb(-6751336);
                    m_Grid1.Styles.Focus.BackColor = System.Drawing.Color.LightGreen;
                    m_Grid1.Styles.Search.BackColor = m_Grid1.BackColorSel;

                    m_Grid1.Font = new System.Drawing.Font("Tahoma", 9.00F, System.Drawing.FontStyle.Bold);
                    m_Grid1.Styles.Fixed.Font = new System.Drawing.Font("Tahoma", 8.00F);
                }

                isDefault = 2;
                // On a buysell grid, per-cell styles are cleared and rows are retinted with the
                // built-in buy and sell colors. The grid's own row colors get fixed values. Any
                // other grid gets plain fixed row, background, heading and selection colors.
                if (isNotWatch)
                {
                    if (m_Grid.ColumnCollection.Contains("buysell") && m_Grid.Name != "fgcOrderStatus")
                    {
                        for (int j = 0; j < m_Grid.Rows - 1; j++)
                        {
                            for (int i = 0; i < m_Grid.Cols - 1; i++)
                            {
                                m_Grid.Clear(ClearFlags.Style, j, i);
                            }
                        }
                        for (int i = 1; i < m_Grid.Rows; i++)
                        {
                            string BuySell = ((m_Grid.GetData(i, "buysell"))).ToString();
                            if (BuySell.Equals("BUY"))
                            {
                                m_Grid.set_Cell(CellPropertySettings.flexcpBackColor, i, 0,
                                 i, m_Grid.Cols - 1, Color.CornflowerBlue);
                            }
                            else if (BuySell.Equals("SELL"))
                            {
                                m_Grid.set_Cell(CellPropertySettings.flexcpBackColor, i, 0,
                                 i, m_Grid.Cols - 1, Color.Tomato);
                            }
                        }
                        m_Grid.BackColorAlternate = Color.FromArgb(-1);
                        m_Grid.BackColor = Color.FromArgb(-4268551);
                        BuyColor = Color.CornflowerBlue;
                        Sellcolor = Color.OrangeRed;
                        IsApply = true;
                    }
                }
                else
                {
                    m_Grid.BackColor = Color.FromArgb(-1);
                    m_Grid.BackColorAlternate = Color.FromArgb(-1969666);
                    m_Grid.BackColorBkg = Color.FromArgb(-1969666);
                    m_Grid.BackColorFixed = Color.DarkGray;
                    m_Grid.BackColorSel = Color.FromArgb(-6751336);
                    if (m_Grid1 != null)
                    {
                        m_Grid1.BackColorAlternate = Color.FromArgb(-1);
                        m_Grid1.BackColor = Color.FromArgb(-4268551);
                        m_Grid1.Refresh();
                    }
                }

                // Records which columns were visible before the reset. The loop after the Refresh
                // shows every column and then hides those with empty header text in row 0 or not
                // in this list. A column therefore stays visible only if it was visible before and
                // has a header.
                a_VisibleColoumnList.Clear();
                foreach (C1.Win.C1FlexGrid.Column col in m_Grid.ColumnCollection)
                {
                    int ind = col.Index;
                    if (ind > -1 && col.Visible)
                    {
                        a_VisibleColoumnList.Add(col.Name);
                    }
                }

                m_Grid.Refresh();
                foreach (C1.Win.C1FlexGrid.Column col in m_Grid.ColumnCollection)
                {
                    int ind = col.Index;
                    if (ind > -1)
                    {
                        m_Grid.set_ColHidden(ind, false);
                        if (m_Grid.get_TextMatrix(0, ind).Equals("") || !a_VisibleColoumnList.Contains(col.Name))
                        {
                            m_Grid.set_ColHidden(ind, true);
                        }
                    }
                }
                // Saves through the SaveAndRestore3 instance created by the constructor, because
                // this branch does not make a new one.
                saveandrestre.Save(formName, m_Grid, m_Grid1, false, name);
                saveandrestre.CloseFile();
                b_ColorChanged = false;

            }
            this.Close();
        }

        /// <summary>
        /// Paints every cell of each row from row 1 down with a fixed back color: even row numbers
        /// get BackColor and odd ones BackColorAlternate. For example, row 2 gets BackColor and row
        /// 3 gets BackColorAlternate.
        /// </summary>
        public void SetGridColor()
        {
            for (int i = 1; i < m_Grid.Rows; i++)
            {
                if ((i % 2) == 0)
                {
                    for (int j = 0; j < m_Grid.Cols; j++)
                    {
                        m_Grid.set_Cell(CellPropertySettings.flexcpBackColor, i, j, 
                                                m_Grid.BackColor);
                    }
                }
                else
                {
                    for (int j = 0; j < m_Grid.Cols; j++)
                        m_Grid.set_Cell(CellPropertySettings.flexcpBackColor, i, j,
                                                m_Grid.BackColorAlternate);
                }
            }
        }
        /// <summary>
        /// Paints every cell of the current row with the selection color, but only when the current
        /// row index is above 1. Rows 0 and 1 are never painted by this.
        /// </summary>
        public void RowSelectColor()
        {
            if (m_Grid.Rows > 1)
            {
                if (m_Grid.Row > 1)
                {
                    int row = m_Grid.Row;
                    for (int j = 0; j < m_Grid.Cols; j++)
                    {
                        m_Grid.set_Cell(CellPropertySettings.flexcpBackColor, row, j,
                                                      m_SelColor);
                    }
                }
            }
        }

        /// <summary>
        /// Picks the grid background color, the area outside the cells, which OK writes to
        /// BackColorBkg.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            m_colorDlg.Color = m_GridBackColor;
            if (m_colorDlg.ShowDialog() == DialogResult.OK)
            {
                m_GridBackColor = m_colorDlg.Color;
                button2.BackColor = m_GridBackColor;
                b_ColorChanged = !(b_ColorChanged);
            }
        }

        /// <summary>
        /// Picks the selection color. Outside MBP mode, OK writes it to the selection, focus and
        /// search styles.
        /// </summary>
        private void btnSelectedrowcolor_Click(object sender, EventArgs e)
        {
            m_colorDlg.Color = m_SelColor;
            if (m_colorDlg.ShowDialog() == DialogResult.OK)
            {
                m_SelColor = m_colorDlg.Color;
                btnSelectedrowcolor.BackColor = m_SelColor;
                b_ColorChanged = !(b_ColorChanged);
            }
        }

        #region Required Functions
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only during an explicit Dispose. The base class then
            // releases the form itself.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorFontSettings));
            btnOK = new Button();
            btnCancel = new Button();
            btnRestoreDefault = new Button();
            label10 = new Label();
            label9 = new Label();
            btn_HeadColor = new Button();
            btn_HeadFont = new Button();
            label8 = new Label();
            label7 = new Label();
            btn_RowEvenColor = new Button();
            btn_RowOddColor = new Button();
            label6 = new Label();
            groupBox1 = new GroupBox();
            btnSelectedrowcolor = new Button();
            label2 = new Label();
            button2 = new Button();
            checkBox1 = new CheckBox();
            label3 = new Label();
            label1 = new Label();
            btn_RowFont = new Button();
            groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            btnOK.FlatStyle = FlatStyle.Flat;
            btnOK.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnOK.Location = new Point(258, 351);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(70, 22);
            btnOK.TabIndex = 6;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnCancel.Location = new Point(334, 351);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(70, 22);
            btnCancel.TabIndex = 7;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnRestoreDefault
            // 
            btnRestoreDefault.FlatStyle = FlatStyle.Flat;
            btnRestoreDefault.Location = new Point(12, 351);
            btnRestoreDefault.Name = "btnRestoreDefault";
            btnRestoreDefault.Size = new Size(100, 22);
            btnRestoreDefault.TabIndex = 8;
            btnRestoreDefault.Text = "Restore Default";
            btnRestoreDefault.UseVisualStyleBackColor = true;
            btnRestoreDefault.Click += new EventHandler(btnRestoreDefault_Click);
            // 
            // label10
            // 
            label10.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label10.Location = new Point(14, 57);
            label10.Name = "label10";
            label10.Size = new Size(133, 13);
            label10.TabIndex = 0;
            label10.Text = "Heading Background Color";
            // 
            // label9
            // 
            label9.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label9.Location = new Point(14, 224);
            label9.Name = "label9";
            label9.Size = new Size(133, 13);
            label9.TabIndex = 1;
            label9.Text = "Heading Font & Color";
            label9.UseMnemonic = false;
            // 
            // btn_HeadColor
            // 
            btn_HeadColor.BackColor = SystemColors.Control;
            btn_HeadColor.FlatStyle = FlatStyle.Flat;
            btn_HeadColor.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btn_HeadColor.Location = new Point(153, 53);
            btn_HeadColor.Name = "btn_HeadColor";
            btn_HeadColor.Size = new Size(48, 21);
            btn_HeadColor.TabIndex = 1;
            btn_HeadColor.Text = "...";
            btn_HeadColor.UseVisualStyleBackColor = false;
            btn_HeadColor.Click += new EventHandler(btn_HeadColor_Click);
            // 
            // btn_HeadFont
            // 
            btn_HeadFont.BackColor = SystemColors.ActiveBorder;
            btn_HeadFont.FlatStyle = FlatStyle.Flat;
            btn_HeadFont.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btn_HeadFont.Location = new Point(153, 219);
            btn_HeadFont.Name = "btn_HeadFont";
            btn_HeadFont.Size = new Size(152, 23);
            btn_HeadFont.TabIndex = 2;
            btn_HeadFont.Text = "...";
            btn_HeadFont.UseVisualStyleBackColor = false;
            btn_HeadFont.Click += new EventHandler(btn_HeadFont_Click);
            // 
            // label8
            // 
            label8.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label8.Location = new Point(217, 57);
            label8.Name = "label8";
            label8.Size = new Size(106, 13);
            label8.TabIndex = 7;
            label8.Text = "Odd Row Color";
            // 
            // label7
            // 
            label7.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label7.Location = new Point(217, 98);
            label7.Name = "label7";
            label7.Size = new Size(85, 13);
            label7.TabIndex = 8;
            label7.Text = "Even Row Color";
            // 
            // btn_RowEvenColor
            // 
            btn_RowEvenColor.FlatStyle = FlatStyle.Flat;
            btn_RowEvenColor.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btn_RowEvenColor.Location = new Point(331, 94);
            btn_RowEvenColor.Name = "btn_RowEvenColor";
            btn_RowEvenColor.Size = new Size(48, 21);
            btn_RowEvenColor.TabIndex = 4;
            btn_RowEvenColor.Text = "...";
            btn_RowEvenColor.UseVisualStyleBackColor = true;
            btn_RowEvenColor.Click += new EventHandler(btn_RowEvenColor_Click);
            // 
            // btn_RowOddColor
            // 
            btn_RowOddColor.FlatStyle = FlatStyle.Flat;
            btn_RowOddColor.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btn_RowOddColor.Location = new Point(331, 53);
            btn_RowOddColor.Name = "btn_RowOddColor";
            btn_RowOddColor.Size = new Size(48, 21);
            btn_RowOddColor.TabIndex = 3;
            btn_RowOddColor.Text = "...";
            btn_RowOddColor.UseVisualStyleBackColor = true;
            btn_RowOddColor.Click += new EventHandler(btn_RowOddColor_Click);
            // 
            // label6
            // 
            label6.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label6.Location = new Point(14, 181);
            label6.Name = "label6";
            label6.Size = new Size(133, 13);
            label6.TabIndex = 10;
            label6.Text = "Text Font & Color";
            label6.UseMnemonic = false;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(this.btnSelectedrowcolor);
            groupBox1.Controls.Add(this.label2);
            groupBox1.Controls.Add(this.button2);
            groupBox1.Controls.Add(checkBox1);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(btn_RowFont);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(btn_RowOddColor);
            groupBox1.Controls.Add(btn_RowEvenColor);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(label8);
            groupBox1.Controls.Add(btn_HeadFont);
            groupBox1.Controls.Add(btn_HeadColor);
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(label10);
            groupBox1.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            groupBox1.Location = new Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(392, 327);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;
            // 
            // btnSelectedrowcolor
            // 
            this.btnSelectedrowcolor.FlatStyle = FlatStyle.Flat;
            this.btnSelectedrowcolor.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectedrowcolor.Location = new Point(153, 135);
            this.btnSelectedrowcolor.Name = "btnSelectedrowcolor";
            this.btnSelectedrowcolor.Size = new Size(48, 21);
            this.btnSelectedrowcolor.TabIndex = 19;
            this.btnSelectedrowcolor.Text = "...";
            this.btnSelectedrowcolor.UseVisualStyleBackColor = true;
            this.btnSelectedrowcolor.Click += new EventHandler(this.btnSelectedrowcolor_Click);
            // 
            // label2
            // 
            this.label2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(14, 139);
            this.label2.Name = "label2";
            this.label2.Size = new Size(133, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Selected Row Color";
            // 
            // button2
            // 
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new Point(153, 94);
            this.button2.Name = "button2";
            this.button2.Size = new Size(48, 21);
            this.button2.TabIndex = 18;
            this.button2.Text = "...";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            checkBox1.Location = new Point(17, 274);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(116, 17);
            checkBox1.TabIndex = 16;
            checkBox1.Text = "Grid Cell Separator";
            checkBox1.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            label3.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new Point(14, 98);
            label3.Name = "label3";
            label3.Size = new Size(133, 13);
            label3.TabIndex = 14;
            label3.Text = "Grid Backgroud Color";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(14, 19);
            label1.Name = "label1";
            label1.Size = new Size(119, 16);
            label1.TabIndex = 11;
            label1.Text = "Table Properties:";
            // 
            // btn_RowFont
            // 
            btn_RowFont.BackColor = SystemColors.ActiveBorder;
            btn_RowFont.FlatStyle = FlatStyle.Flat;
            btn_RowFont.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btn_RowFont.Location = new Point(153, 176);
            btn_RowFont.Name = "btn_RowFont";
            btn_RowFont.Size = new Size(152, 23);
            btn_RowFont.TabIndex = 5;
            btn_RowFont.Text = "...";
            btn_RowFont.UseMnemonic = false;
            btn_RowFont.UseVisualStyleBackColor = false;
            btn_RowFont.Click += new EventHandler(btn_RowFont_Click);
            // 
            // ColorFontSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(417, 386);
            this.Controls.Add(btnRestoreDefault);
            this.Controls.Add(btnCancel);
            this.Controls.Add(btnOK);
            this.Controls.Add(groupBox1);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColorFontSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Color & Font Settings";
            this.Load += new EventHandler(this.ColorFontSettings_Load);
            this.KeyDown += new KeyEventHandler(this.ColorFontSettings_KeyDown);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
