/*
 * Lets the user pick which columns of a C1FlexGridClassic grid are shown, and in what order.
 * Hidden columns are listed on the left and visible ones on the right, as captions from row 0. Two
 * invisible list boxes hold each column's key at the same position as its caption. A caller fills
 * the lists through one of the AddColumnToList or AddColumnDetailsToList overloads, which then
 * open the form modally. The >>, << and drag handlers edit only the lists. OK writes the result
 * back to the grid by unhiding, moving and hiding columns, and Reset to Default rebuilds a
 * built-in column set for the grid's kind.
 */
#region Namespace Inclusions
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using Charts;

using C1.Win.C1FlexGrid;
using System.IO;
#endregion

namespace Trading
{

    public class AddRemoveCols : System.Windows.Forms.Form
    {
        #region ==================== I N I T I A L I Z E Components ====================
        /// <summary>
        /// Container released by Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ListBox listAdd;
        private System.Windows.Forms.ListBox listDelete;
        /// <summary>
        /// Invisible key list kept parallel to listDelete: the key at position i belongs to the
        /// caption at position i, so every move of a caption must move its key to the matching
        /// position.
        /// </summary>
        private System.Windows.Forms.ListBox lstKeyDelete;
        /// <summary>
        /// Invisible key list kept parallel to listAdd. btnOK reads only these keys, never the
        /// captions, to find grid columns.
        /// </summary>
        private System.Windows.Forms.ListBox lstKeyAdd;
        private Label label2;
        private Label label1;
        private Button btnSetDefault;
        /// <summary>
        /// Layout store used by btnOK and Reset to Default for grids that are not watches. Only the
        /// overloads that take a SaveAndRestore3 set it.
        /// </summary>
        private SaveAndRestore3 saveandrestre;
        /// <summary>
        /// Grid being edited. Every filling overload sets it before ShowDialog, and every later
        /// handler works on it.
        /// </summary>
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic flxClassic;
        /// <summary>
        /// Scratch lists rebuilt on each RemoveCols and AddCols call, holding the captions and keys
        /// picked for a move.
        /// </summary>
        private System.Collections.ArrayList itemDelete;
        private System.Collections.ArrayList itemKeyDelete;
        private System.Collections.ArrayList itemAdd;
        private System.Collections.ArrayList itemKeyAdd;
        /// <summary>
        /// Non-null only when the form was filled through the Watch overload. btnOK and
        /// btnSetDefault branch on it to pick the watch path.
        /// </summary>
        private Watch watchObj;
        /// <summary>
        /// Watch kind. "Sector" and "MiniWatch" drop the Alert column from the lists and get a
        /// smaller default column set on reset.
        /// </summary>
        private string WatchType;
        /// <summary>
        /// When bool_MF is false, a true value makes reset show expDate again right after
        /// HideFAOColumns hides it.
        /// </summary>
        private bool b_FoHide;
        /// <summary>
        /// When non-empty, OK and reset save through SavePos under this name and then clear it.
        /// "Margin Violation" also writes the column order file and turns reset into a no-op.
        /// </summary>
        public string frmName = "";
        /// <summary>
        /// Chooses the fixed default column set used by reset on a watch.
        /// </summary>
        private bool bool_MF;
        /// <summary>
        /// Column name to width map read by widthDict. The overloads that take a dictionary replace
        /// this instance with the caller's.
        /// </summary>
        Dictionary<string, int> m_WidthDict = new Dictionary<string, int>();
        /// <summary>
        /// Replaced by the second constructor. Used only when OK saves the "Margin Violation"
        /// order.
        /// </summary>
        Portfoliolist objPortfoliolist = new Portfoliolist(true);
        #endregion

        /// <summary>
        /// Owning window. Its Name picks the reset branch and it is passed to the layout save
        /// calls.
        /// </summary>
        public System.Windows.Forms.Form formName;


        #region ==================== D i s p o s e () ====================
        /// <summary>
        /// Disposes the component container when called from Dispose(), then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region ==================== I N I T I A L I Z E Components ====================
        /// <summary>
        /// Designer layout. KeyPreview is on so the form receives Escape before the focused control
        /// does. Only listAdd carries drag handlers, and its extended selection lets several fields
        /// move at once.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lstKeyDelete = new System.Windows.Forms.ListBox();
            this.lstKeyAdd = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.listAdd = new System.Windows.Forms.ListBox();
            this.listDelete = new System.Windows.Forms.ListBox();
            this.btnSetDefault = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(271, 286);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(183, 286);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 19;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lstKeyDelete);
            this.groupBox1.Controls.Add(this.lstKeyAdd);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.listAdd);
            this.groupBox1.Controls.Add(this.listDelete);
            this.groupBox1.Location = new System.Drawing.Point(6, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(348, 272);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(199, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 14);
            this.label2.TabIndex = 29;
            this.label2.Text = "Selected  Fields ";
            // 
            // lstKeyDelete
            // 
            this.lstKeyDelete.FormattingEnabled = true;
            this.lstKeyDelete.Location = new System.Drawing.Point(179, 33);
            this.lstKeyDelete.Name = "lstKeyDelete";
            this.lstKeyDelete.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lstKeyDelete.Size = new System.Drawing.Size(18, 30);
            this.lstKeyDelete.TabIndex = 22;
            this.lstKeyDelete.Visible = false;
            // 
            // lstKeyAdd
            // 
            this.lstKeyAdd.FormattingEnabled = true;
            this.lstKeyAdd.Location = new System.Drawing.Point(152, 33);
            this.lstKeyAdd.Name = "lstKeyAdd";
            this.lstKeyAdd.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lstKeyAdd.Size = new System.Drawing.Size(21, 30);
            this.lstKeyAdd.TabIndex = 23;
            this.lstKeyAdd.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 14);
            this.label1.TabIndex = 28;
            this.label1.Text = "Fields";
            // 
            // btnDelete
            // 
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDelete.Location = new System.Drawing.Point(152, 160);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(41, 23);
            this.btnDelete.TabIndex = 27;
            this.btnDelete.Text = "<<";
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAdd.Location = new System.Drawing.Point(152, 102);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(43, 23);
            this.btnAdd.TabIndex = 26;
            this.btnAdd.Text = ">>";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // listAdd
            // 
            this.listAdd.AllowDrop = true;
            this.listAdd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listAdd.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listAdd.FormattingEnabled = true;
            this.listAdd.ItemHeight = 16;
            this.listAdd.Location = new System.Drawing.Point(200, 33);
            this.listAdd.Name = "listAdd";
            this.listAdd.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listAdd.Size = new System.Drawing.Size(142, 226);
            this.listAdd.TabIndex = 25;
            this.listAdd.DragEnter += new System.Windows.Forms.DragEventHandler(this.listAdd_DragEnter);
            this.listAdd.DragDrop += new System.Windows.Forms.DragEventHandler(this.listAdd_DragDrop);
            this.listAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listAdd_MouseDown);
            this.listAdd.DragOver += new System.Windows.Forms.DragEventHandler(this.listAdd_DragOver);
            // 
            // listDelete
            // 
            this.listDelete.AllowDrop = true;
            this.listDelete.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listDelete.FormattingEnabled = true;
            this.listDelete.ItemHeight = 16;
            this.listDelete.Location = new System.Drawing.Point(4, 33);
            this.listDelete.Name = "listDelete";
            this.listDelete.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listDelete.Size = new System.Drawing.Size(142, 228);
            this.listDelete.TabIndex = 24;
            // 
            // btnSetDefault
            // 
            this.btnSetDefault.Location = new System.Drawing.Point(6, 286);
            this.btnSetDefault.Name = "btnSetDefault";
            this.btnSetDefault.Size = new System.Drawing.Size(100, 23);
            this.btnSetDefault.TabIndex = 24;
            this.btnSetDefault.Text = "Reset to Default";
            this.btnSetDefault.UseVisualStyleBackColor = true;
            this.btnSetDefault.Click += new System.EventHandler(this.btnSetDefault_Click);
            // 
            // AddRemoveCols
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 321);
            this.Controls.Add(this.btnSetDefault);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddRemoveCols";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add/ Remove Fields";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddRemoveCols_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region ==================== C O N S T R U C T O R ====================
        /// <summary>
        /// Keeps the Portfoliolist created by the field initializer.
        /// </summary>
        public AddRemoveCols()
        {
            InitializeComponent();
            WatchType = null;
            bool_MF = false;
        }

        /// <summary>
        /// Same as the default constructor, but uses the caller's Portfoliolist for the Margin
        /// Violation save.
        /// </summary>
        public AddRemoveCols(Portfoliolist portfoliolist)
        {
            InitializeComponent();
            WatchType = null;
            bool_MF = false;
            objPortfoliolist = portfoliolist;
        }
        #endregion

        #region ==================== A D D C O L U M N T O L I S T ====================
        /// <summary>
        /// Splits the grid's columns between the two lists and opens the form modally, so this call
        /// returns only after the user closes it. Captions get a three-space prefix for display
        /// only, because OK works from the keys.
        /// </summary>
        public void AddColumnToList(ref C1.Win.C1FlexGrid.Classic.C1FlexGridClassic flxGride, bool b_fo)
        {
            flxClassic = flxGride;
            b_FoHide = b_fo;
            for (int index = 0; index < flxClassic.ColumnCollection.Count; ++index)
            {
                // A column with an empty row-0 caption is hidden here and never listed. For
                // example, captions "", "Symbol" (hidden) and "LTP" (visible) hide column 0, put "
                // Symbol" on the left and put "   LTP" on the right, each with its key.
                if (!flxClassic.get_TextMatrix(0, index).Equals(""))
                {
                    if (flxClassic.get_ColHidden(index))
                    {

                        listDelete.Items.Add("   " + flxClassic.get_TextMatrix(0, index));
                        lstKeyDelete.Items.Add(flxClassic.get_ColKey(index));
                    }
                    else
                    {
                        listAdd.Items.Add("   " + flxClassic.get_TextMatrix(0, index));
                        lstKeyAdd.Items.Add(flxClassic.get_ColKey(index));
                    }
                }
                else
                {
                    flxClassic.set_ColHidden(index, true);
                }

            }
            ShowDialog();
        }

        #endregion

        /// <summary>
        /// Same split as AddColumnToList. It also records Name in frmName so OK and reset save
        /// through SavePos, and stores the form, width map and layout store those paths need.
        /// </summary>
        public void AddColumnDetailsToList(string Name, System.Windows.Forms.Form frm , ref C1.Win.C1FlexGrid.Classic.C1FlexGridClassic flxGride, ref Dictionary<string, int> m_WidthDic, SaveAndRestore3 saveNrestre)
        {
            frmName = Name;
            formName = frm;
            flxClassic = flxGride;
            m_WidthDict = m_WidthDic;
            saveandrestre = saveNrestre;
            for (int index = 0; index < flxClassic.ColumnCollection.Count; ++index)
            {
                if (!flxClassic.get_TextMatrix(0, index).Equals(""))
                {

                    if (flxClassic.get_ColHidden(index))
                    {

                        listDelete.Items.Add("   " + flxClassic.get_TextMatrix(0, index));
                        lstKeyDelete.Items.Add(flxClassic.get_ColKey(index));
                    }
                    else
                    {


                        listAdd.Items.Add("   " + flxClassic.get_TextMatrix(0, index));
                        lstKeyAdd.Items.Add(flxClassic.get_ColKey(index));

                    }
                    
                }
                else
                {
                    flxClassic.set_ColHidden(index, true);
                }

            }
            ShowDialog();
        }

        /// <summary>
        /// Splits the grid's columns between the lists like the other overloads, with two per-form
        /// rules, then opens the form modally.
        /// </summary>
        public void AddColumnToList(Form frm, ref C1.Win.C1FlexGrid.Classic.C1FlexGridClassic flxGride, ref Dictionary<string, int> m_WidthDic, SaveAndRestore3 saveNrestre)
        {
            bool b_IndexForm = false;
            formName = frm;
            flxClassic = flxGride;
            m_WidthDict = m_WidthDic;
            saveandrestre = saveNrestre;
            // On GroupOrder, a column with an empty caption is hidden unless its name is "check".
            // That column is made visible but is left off both lists, so OK never hides or moves
            // it directly.
            if (formName.Name == "GroupOrder")
            {
                for (int index = 0; index < flxClassic.ColumnCollection.Count; ++index)
                {
                    if (!flxClassic.get_TextMatrix(0, index).Equals(""))
                    {
                        if (flxClassic.get_ColHidden(index))
                        {

                            listDelete.Items.Add("   " + flxClassic.get_TextMatrix(0, index));
                            lstKeyDelete.Items.Add(flxClassic.get_ColKey(index));
                        }
                        else
                        {
                            listAdd.Items.Add("   " + flxClassic.get_TextMatrix(0, index));
                            lstKeyAdd.Items.Add(flxClassic.get_ColKey(index));
                        }

                    }
                    else if (flxClassic.ColumnCollection[index].Name == "check")
                        flxClassic.set_ColHidden(index, false);
                    else
                        flxClassic.set_ColHidden(index, true);

                }
            }
            else
            {

                // On IndexFrm, a visible column with key "40" is left off both lists. OK therefore
                // leaves its hidden state as it is, though moving other columns can still shift
                // its position.
                if (frm.Name == "IndexFrm")
                {
                    b_IndexForm = true;
                }
                for (int index = 0; index < flxClassic.ColumnCollection.Count; ++index)
                {
                    if (!flxClassic.get_TextMatrix(0, index).Equals(""))
                    {
                        if (flxClassic.get_ColHidden(index))
                        {
                            listDelete.Items.Add("   " + flxClassic.get_TextMatrix(0, index));
                            lstKeyDelete.Items.Add(flxClassic.get_ColKey(index));
                        }
                        else
                        {
                            if (b_IndexForm)
                            {
                                if (flxClassic.get_ColKey(index) != "40")
                                {
                                    listAdd.Items.Add("   " + flxClassic.get_TextMatrix(0, index));
                                    lstKeyAdd.Items.Add(flxClassic.get_ColKey(index));
                                }
                            }
                            else
                            {
                                listAdd.Items.Add("   " + flxClassic.get_TextMatrix(0, index));
                                lstKeyAdd.Items.Add(flxClassic.get_ColKey(index));
                            }
                        }
                    }
                    else
                    {
                        flxClassic.set_ColHidden(index, true);
                    }

                }
            }
            ShowDialog();
        }

        #region ==================== A D D C O L U M N T O L I S T {For Watch Classic} ====================
        /// <summary>
        /// Fills the lists from the watch's fgcMarketAll grid. Type must not be null, because
        /// Equals is called on it below. Unlike the other overloads, this one does not hide columns
        /// with an empty caption.
        /// </summary>
        public void AddColumnToList(Watch watch1, bool b_fo, string Type, bool b_MF)
        {
            watchObj = watch1;
            flxClassic = watchObj.fgcMarketAll;
            bool_MF = b_MF;
            b_FoHide = b_fo;
            WatchType = Type;
            for (int index = 0; index < flxClassic.ColumnCollection.Count; ++index)
            {
                if (!flxClassic.get_TextMatrix(0, index).Equals(""))
                {
                    // The column captioned "Alert" is skipped here so it can be appended after the
                    // loop, which places it last in whichever list it joins.
                    if (flxClassic.get_TextMatrix(0, index).Equals("Alert")) { continue; }
                    if (flxClassic.get_ColHidden(index))
                    {
                        listDelete.Items.Add("   " + flxClassic.get_TextMatrix(0, index));
                        lstKeyDelete.Items.Add(flxClassic.get_ColKey(index));
                    }
                    else
                    {
                        listAdd.Items.Add("   " + flxClassic.get_TextMatrix(0, index));
                        lstKeyAdd.Items.Add(flxClassic.get_ColKey(index));
                    }
                }

            }
            // Sector and MiniWatch watches leave Alert off both lists. For all other watches, the
            // column named "Alert" is looked up by name and added to the list that matches its
            // hidden state.
            if (!WatchType.Equals("Sector") && !WatchType.Equals("MiniWatch"))
            {
                int i = flxClassic.ColumnCollection.IndexOf("Alert");
                if (flxClassic.get_ColHidden(i))
                {
                    listDelete.Items.Add("   " + flxClassic.get_TextMatrix(0, i));
                    lstKeyDelete.Items.Add(flxClassic.get_ColKey(i));
                }
                else
                {
                    listAdd.Items.Add("   " + flxClassic.get_TextMatrix(0, i));
                    lstKeyAdd.Items.Add(flxClassic.get_ColKey(i));
                }
            }
            // For a watch that is not a research watch, the captions and keys of grid positions
            // 50, 51 and 53 are removed from both sides. These are position-based, so they depend
            // on the grid's column layout at this moment. Removing an entry that a list does not
            // contain leaves that list unchanged.
            if (!watch1.b_ResearchWatch)
            {
                listDelete.Items.Remove("   " + flxClassic.get_TextMatrix(0, 50));
                lstKeyDelete.Items.Remove(flxClassic.get_ColKey(50));
                listAdd.Items.Remove("   " + flxClassic.get_TextMatrix(0, 50));
                lstKeyAdd.Items.Remove(flxClassic.get_ColKey(50));

                listDelete.Items.Remove("   " + flxClassic.get_TextMatrix(0, 51));
                lstKeyDelete.Items.Remove(flxClassic.get_ColKey(51));
                listAdd.Items.Remove("   " + flxClassic.get_TextMatrix(0, 51));
                lstKeyAdd.Items.Remove(flxClassic.get_ColKey(51));
                listDelete.Items.Remove("   " + flxClassic.get_TextMatrix(0, 53));
                lstKeyDelete.Items.Remove(flxClassic.get_ColKey(53));
                listAdd.Items.Remove("   " + flxClassic.get_TextMatrix(0, 53));
                lstKeyAdd.Items.Remove(flxClassic.get_ColKey(53));
            }
            ShowDialog();
        }

        #endregion

        #region ==================== A D D  &  R E M O V E C O L U M N S ====================
        /// <summary>
        /// Moves the selected left-side captions, and their keys, to the end of the right side.
        /// Items are gathered before any removal because removing items while walking
        /// SelectedIndices would shift the indices. Example: left [A,B,C] with keys [k1,k2,k3] and
        /// A and C selected gives right ...,A,C with ...,k1,k3, and left [B] with [k2].
        /// </summary>
        public void AddCols()
        {
            if (listDelete.Items.Count > 0)
            {
                itemAdd = new ArrayList();
                itemKeyAdd = new ArrayList();

                // Only listDelete's selection is read. The matching keys are taken by index from
                // the hidden list, so its own selection does not matter.
                foreach (int index in listDelete.SelectedIndices)
                {
                    itemAdd.Add(listDelete.Items[index]);
                    itemKeyAdd.Add(lstKeyDelete.Items[index]);
                }
                foreach (object obj in itemAdd)
                {
                    listDelete.Items.Remove(obj);
                    listAdd.Items.Add(obj);
                }
                // Keys are appended in the same order as their captions, which keeps both
                // right-side lists aligned.
                foreach (object obj in itemKeyAdd)
                {
                    lstKeyDelete.Items.Remove(obj);
                    lstKeyAdd.Items.Add(obj);
                }
            }
        }
        /// <summary>
        /// Mirror of AddCols: moves the selected right-side captions and keys to the end of the
        /// left side, gathering them first for the same index reason. Nothing moves when the list
        /// is empty or nothing is selected.
        /// </summary>
        public void RemoveCols()
        {
            if (listAdd.Items.Count > 0)
            {
                itemDelete = new ArrayList();
                itemKeyDelete = new ArrayList();
                foreach (int index in listAdd.SelectedIndices)
                {
                    itemDelete.Add(listAdd.Items[index]);
                    itemKeyDelete.Add(lstKeyAdd.Items[index]);
                }
                foreach (object obj in itemDelete)
                {
                    listAdd.Items.Remove(obj);
                    listDelete.Items.Add(obj);
                }
                foreach (object obj in itemKeyDelete)
                {
                    lstKeyAdd.Items.Remove(obj);
                    lstKeyDelete.Items.Add(obj);
                }
            }
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            RemoveCols();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            AddCols();
        }

        /// <summary>
        /// Applies the lists to the grid and closes the form. Keys on the right are unhidden and
        /// moved in list order, then keys on the left are hidden. The watch path saves nothing
        /// here, while other grids are written through saveandrestre.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (watchObj != null)//classic
            {
                // Watch widths are restored before columns are shown, so newly visible columns get
                // their stored width.
                watchObj.RestoreWidth();
                foreach (object obj in lstKeyAdd.Items)
                {
                    int index = flxClassic.ColumnCollection.IndexOf(obj.ToString());
                    flxClassic.set_ColHidden(index, false);
                    try
                    {
                        // Watch columns go to list position + 1, and "Icon" is then pulled to
                        // position 0. Example: keys [Icon, X] put Icon at 1 and then at 0, and put
                        // X at 2. A failed lookup or move is logged, and the loop continues with
                        // the next key.
                        flxClassic.ColumnCollection[index].Move(lstKeyAdd.Items.IndexOf(obj) + 1);
                        if (obj.ToString() == "Icon")
                        {
                            flxClassic.ColumnCollection[index].Move(0);
                        }
                    }
                    catch (Exception ex)
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, ex.Message);
                    }
                }

                // Hiding runs after all moves, so a left-side key is hidden whatever position the
                // moves left it in.
                foreach (object obj in lstKeyDelete.Items)
                {
                    int index = flxClassic.ColumnCollection.IndexOf(obj.ToString());
                    flxClassic.set_ColHidden(index, true);
                }

                /****************Arabic PA Relating Changes**********************/
                if (MdiTrading.Arabic)
                {
                    watchObj.arabicWidth();
                }
                // Research columns stay hidden on a non-research watch, even if the user listed
                // them on the right.
                if (!watchObj.b_ResearchWatch)
                {
                    flxClassic.set_ColHidden(flxClassic.get_ColIndex("ResearchMsg"), true);
                    flxClassic.set_ColHidden(flxClassic.get_ColIndex("Trend"), true);
                }
            }
            else // other register window
            {
                // Collects the keys that moved without error as "k1|k2|...|". This is only used
                // for the Margin Violation save.
                StringBuilder sbColumnOrder = new StringBuilder();

                foreach (object obj in lstKeyAdd.Items)
                {
                    int index = flxClassic.ColumnCollection.IndexOf(obj.ToString());
                    flxClassic.set_ColHidden(index, false);
                    try
                    {
                        // Other grids move each column to its exact list position, with no offset.
                        flxClassic.ColumnCollection[index].Move(lstKeyAdd.Items.IndexOf(obj));
                        sbColumnOrder.Append(obj.ToString());
                        sbColumnOrder.Append("|");
                    }
                    catch (Exception ex)
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, ex.Message);
                    }
                }

                // For Margin Violation, the trimmed order (for example "A|B|" becomes "A|B") is
                // stored in MdiTrading.RMSColumnOrder. It is also written as one line to
                // config\RmsWindowOrder.txt under the application base directory, and the
                // portfolio table is rebuilt in that order. File.Create truncates any earlier
                // content before the write. Errors are logged with their stack trace and do not
                // stop OK.
                if (frmName == "Margin Violation")
                {
                    try
                    {
                        MdiTrading.RMSColumnOrder = sbColumnOrder.ToString().TrimEnd('|').Trim();
                        objPortfoliolist.SetDefaultTable();
                        MdiTrading.logTest("RMS - " + sbColumnOrder.ToString());
                        AppDomain currentDomain = AppDomain.CurrentDomain;
                        string strpath = currentDomain.BaseDirectory + @"config\RmsWindowOrder.txt";
                        File.Create(strpath).Close();
                        using (StreamWriter file = new StreamWriter(strpath))
                        {
                            file.WriteLine(MdiTrading.RMSColumnOrder);
                            file.Close();
                        }
                        objPortfoliolist.SetOrderedTable(objPortfoliolist.GetPortFolioMainTable());
                    }
                    catch (Exception ex)
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "error in saving coloumn order in coloumn selection " + ex.StackTrace);
                    }
                }

                foreach (object obj in lstKeyDelete.Items)
                {
                    int index = flxClassic.ColumnCollection.IndexOf(obj.ToString());
                    flxClassic.set_ColHidden(index, true);
                }

                // A workspace name is passed to the save only when the active workspace uses the
                // cascade style. Otherwise it stays empty.
                string WindowName = "";
                if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                {
                    WindowName = MdiTrading.m_ActiveWorkSpc.m_wrkSpcName;
                }
                C1.Win.C1FlexGrid.Classic.C1FlexGridClassic flxBlank = null;
                // A named form saves through SavePos and clears frmName, so a later save on this
                // instance falls back to Save. The store is closed after either call.
                if (frmName != "")
                {
                    saveandrestre.SavePos(frmName, formName, flxClassic, flxBlank, false, WindowName);
                    frmName = "";
                }
                else
                    saveandrestre.Save(formName, flxClassic, flxBlank, false, WindowName);
                saveandrestre.CloseFile();
            }
            Close();
        }
        
        
        
        /// <summary>
        /// Converts the cursor's screen position into this form's client coordinates and assigns
        /// the result as the form's Location.
        /// </summary>
        void WindowPosition()
        {
            Point mPosition = System.Windows.Forms.Cursor.Position;
            mPosition = PointToClient(mPosition);
            int X = mPosition.X;
            int Y = mPosition.Y;
            Location = new System.Drawing.Point(X, Y);
        }

        /// <summary>
        /// Escape closes the form without applying anything, the same as Cancel. It reaches the
        /// form because KeyPreview is on.
        /// </summary>
        private void AddRemoveCols_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Sets every visible column's width from m_WidthDict by column name. A visible column
        /// whose name is missing from the map throws KeyNotFoundException. During reset, the outer
        /// catch logs it and the form stays open. The second pass walks the columns from last to
        /// first and assigns the same widths again.
        /// </summary>
        public void widthDict()
        {
            foreach (C1.Win.C1FlexGrid.Column col in flxClassic.ColumnCollection)
            {
                if (col.Visible == true)
                    col.Width = m_WidthDict[col.Name];
            }


            for (int iCol = flxClassic.ColumnCollection.Count - 1; iCol >= 0; iCol--)
            {
                var col = flxClassic.ColumnCollection[iCol];
                if (col.Visible == true)
                    col.Width = m_WidthDict[col.Name];

            }
        }
        
        #endregion

        #region ==================== S E T D E F A U L T ====================
        /// <summary>
        /// Restores a built-in column set for the grid's kind, saves it for non-watch grids, and
        /// closes. Everything runs inside one try, so any exception is only logged and the form
        /// stays open, because Close is skipped.
        /// </summary>
        private void btnSetDefault_Click(object sender, EventArgs e)
        {
            try
            {
                // Margin Violation has no default set, so the button does nothing there.
                if (frmName == "Margin Violation")
                {
                    return;
                }

                string WindowName = "";
                if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                {
                    WindowName = MdiTrading.m_ActiveWorkSpc.m_wrkSpcName;
                }

                // Watch reset: grid content is cleared and stored widths are restored before the
                // visible set is rebuilt.
                if (watchObj != null)
                {
                    flxClassic.Clear(C1.Win.C1FlexGrid.ClearFlags.Content);
                    watchObj.RestoreWidth();
                    // With bool_MF set, every column is hidden and then a fixed list of nine
                    // columns is shown by name.
                    if (bool_MF)
                    {
                        foreach (C1.Win.C1FlexGrid.Column col in flxClassic.ColumnCollection)
                        {
                            int index = col.Index;
                            if (index > -1)
                            {
                                flxClassic.set_ColHidden(index, true);
                            }
                        }
                        flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("symbolMarketAll"), false);
                        flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("Series"), false);
                        flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("Exchange"), false);
                        flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("ISIN"), false);
                        flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("CompanyName"), false);
                        flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("Amccode"), false);
                        flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("92"), false);
                        flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("37"), false);
                        flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("CategoryCode"), false);
                    }
                    else if (WatchType.Equals("Sector") || WatchType.Equals("MiniWatch"))
                    {
                        foreach (C1.Win.C1FlexGrid.Column col in flxClassic.ColumnCollection)
                        {
                            int index = col.Index;
                            if (index > -1)
                            {
                                flxClassic.set_ColHidden(index, true);
                            }
                        }
                        flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("7"), false);
                        flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("10"), false);
                        flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("9"), false);
                        flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("symbolMarketAll"), false);
                    }
                    else
                    {
                        // Any other watch shows every column whose row-0 caption is non-empty.
                        foreach (C1.Win.C1FlexGrid.Column col in flxClassic.ColumnCollection)
                        {
                            int index = col.Index;
                            if (index > -1)
                            {
                                flxClassic.set_ColHidden(index, false);
                                if (flxClassic.get_TextMatrix(0, index).Equals(""))
                                {
                                    flxClassic.set_ColHidden(index, true);
                                }
                            }
                        }
                    }
                    if (flxClassic.ColumnCollection.Contains("Key"))
                    {
                        flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("Key"), true);
                    }
                    // The hide and show calls run after the branches above, so they override them.
                    // Without bool_MF, the HideFAOColumns set is hidden, and b_FoHide then brings
                    // back only expDate.
                    if (!bool_MF)
                    {
                        HideFAOColumns();
                    }
                    if (b_FoHide && !bool_MF)
                    {
                        ShowFAOColumns();
                    }
                    if (flxClassic.ColumnCollection.Contains("ResearchMsg") && !watchObj.b_ResearchWatch)
                    {
                        flxClassic.set_ColHidden(flxClassic.get_ColIndex("ResearchMsg"), true);
                        flxClassic.set_ColHidden(flxClassic.get_ColIndex("BuyorSell"), true);
                        flxClassic.set_ColHidden(flxClassic.get_ColIndex("Trend"), true);
                    }

                    // Separator columns named "Sep1" to "SepN" are removed from the grid and from
                    // the watch's width map, where N is the watch's BlankColumnCount. Both
                    // counters are then set to zero, so the next reset removes none. Example: a
                    // count of 2 removes Sep1 and Sep2 if present.
                    if (watchObj != null && watchObj.BlankColumnCount > 0)
                    {
                        for (int bi = 1; bi <= watchObj.BlankColumnCount; bi++)
                        {
                            string s = "Sep" + bi;
                            int index = flxClassic.get_ColIndex(s);
                            if (index >= 0)
                            {
                                flxClassic.ColumnCollection.Remove(s);
                                watchObj.RemoveWidthDict(s);
                            }
                        }
                        MdiTrading.m_ActiveWorkSpc.BlankColumnCount = 0;
                        watchObj.BlankColumnCount = 0;
                    }
                }
                else if (this.formName.Name.Equals("IndexPopUp"))
                {
                    // Row 0's hidden state is read before Clear and reapplied afterwards, so reset
                    // keeps whether row 0 is hidden.
                    bool b = flxClassic.get_RowHidden(0);
                    flxClassic.Clear(C1.Win.C1FlexGrid.ClearFlags.Content);
                    widthDict();
                    // On IndexPopUp every column is hidden first, and then only keys "40", "10"
                    // and "11" are shown, with fixed widths of 120, 90 and 70.
                    foreach (C1.Win.C1FlexGrid.Column col in flxClassic.ColumnCollection)
                    {
                        int index = col.Index;
                        flxClassic.set_ColHidden(index, true);
                        if (flxClassic.get_TextMatrix(0, index).Equals(""))
                        {
                            flxClassic.set_ColHidden(index, true);
                        }
                    }
                    if (flxClassic.ColumnCollection.Contains("Key"))
                    {
                        flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("Key"), true);
                    }
                    if (flxClassic.ColumnCollection.Contains("40"))
                    {
                        Int32 index = flxClassic.ColumnCollection.IndexOf("40");
                        flxClassic.set_ColHidden(index, false);
                        flxClassic.set_ColWidth(index, 120);
                    }
                    if (flxClassic.ColumnCollection.Contains("10"))
                    {
                        Int32 index = flxClassic.ColumnCollection.IndexOf("10");
                        flxClassic.set_ColHidden(index, false);
                        flxClassic.set_ColWidth(index, 90);
                    }
                    if (flxClassic.ColumnCollection.Contains("11"))
                    {
                        Int32 index = flxClassic.ColumnCollection.IndexOf("11");
                        flxClassic.set_ColHidden(index, false);
                        flxClassic.set_ColWidth(index, 70);
                    }
                    if (b)
                        flxClassic.set_RowHidden(0, true);
                    C1.Win.C1FlexGrid.Classic.C1FlexGridClassic flxBlank = null;

                    if (frmName != "")
                    {
                        saveandrestre.SavePos(frmName, formName, flxClassic, flxBlank, false, WindowName);
                        frmName = "";
                    }
                    else
                        saveandrestre.Save(formName, flxClassic, flxBlank, false, WindowName);
                    saveandrestre.CloseFile();

                }
                else if (this.formName.Name.Equals("GroupOrder"))
                {
                    // GroupOrder shows every captioned column except "Key", then shows "check" at
                    // width 33. It always saves through Save, even when frmName is set.
                    widthDict();
                    foreach (C1.Win.C1FlexGrid.Column col in flxClassic.ColumnCollection)
                    {
                        int index = col.Index;
                        flxClassic.set_ColHidden(index, false);
                        if (flxClassic.get_TextMatrix(0, index).Equals(""))
                        {
                            flxClassic.set_ColHidden(index, true);
                        }
                    }
                    C1.Win.C1FlexGrid.Classic.C1FlexGridClassic flxBlank = null;
                    if (flxClassic.ColumnCollection.Contains("Key"))
                    {
                        flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("Key"), true);
                    }

                    if (flxClassic.ColumnCollection.Contains("check"))
                    {
                        Int32 index = flxClassic.ColumnCollection.IndexOf("check");
                        flxClassic.set_ColHidden(index, false);
                        flxClassic.set_ColWidth(index, 33);
                    }

                    saveandrestre.Save(formName, flxClassic, flxBlank, false, WindowName);
                    saveandrestre.CloseFile();

                }
                else
                {
                    // Stored widths are reapplied on every other form except IntegratedNetPosition
                    // and Announcements. On those, the columns are only re-shown.
                    if (!this.formName.Name.Equals("IntegratedNetPosition"))
                    {
                        if (!this.formName.Name.Equals("Announcements"))
                            widthDict();
                    }
                    foreach (C1.Win.C1FlexGrid.Column col in flxClassic.ColumnCollection)
                    {
                        int index = col.Index;
                        flxClassic.set_ColHidden(index, false);
                        if (flxClassic.get_TextMatrix(0, index).Equals(""))
                        {
                            flxClassic.set_ColHidden(index, true);
                        }
                    }
                    C1.Win.C1FlexGrid.Classic.C1FlexGridClassic flxBlank = null;
                    if (flxClassic.ColumnCollection.Contains("Key"))
                    {
                        flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("Key"), true);
                    }

                    if (frmName != "")
                    {
                        saveandrestre.SavePos(frmName, formName, flxClassic, flxBlank, false, WindowName);
                        frmName = "";
                    }
                    else
                    {
                        saveandrestre.Save(formName, flxClassic, flxBlank, false, WindowName);
                    }
                    saveandrestre.CloseFile();
                }
                this.Close();
            }
            catch
            {
                //Set default column--no need to popup error messages
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Set default column");
            }
        }
        #endregion

        #region ==================== Show / Hide Watch columns ====================

        /// <summary>
        /// Hides a fixed set of twelve columns by name. A name the grid lacks gives IndexOf -1, and
        /// that index is passed to set_ColHidden as it is.
        /// </summary>
        public void HideFAOColumns()
        {
            flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("instType"), true);
            flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("expDate"), true);
            flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("strike"), true);
            flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("optType"), true);
            flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("28"), true);
            flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("90"), true);
            flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("92"), true);
            flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("37"), true);
            flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("CompanyName"), true);
            flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("Amccode"), true);
            flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("CategoryCode"), true);
            flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("35"), true);
        }
        /// <summary>
        /// Shows only expDate. Reset calls it after HideFAOColumns, so of that set only expDate
        /// ends visible.
        /// </summary>
        public void ShowFAOColumns()
        {
            flxClassic.set_ColHidden(flxClassic.ColumnCollection.IndexOf("expDate"), false);
        }
        #endregion

        /// <summary>
        /// Reorders the right-hand list by drag. The dragged text comes from listAdd_MouseDown,
        /// which passes the selected caption. The copy is inserted at the drop row, or at the end
        /// when the drop is below the last row, and the entry at SelectedIndex is removed.
        /// </summary>
        private void listAdd_DragDrop(object sender, DragEventArgs e)
        {
            Int32 selindex = listAdd.SelectedIndex;
            // The key and caption are captured before the list changes, because the later removals
            // shift positions.
            object lstkeyObj = lstKeyAdd.Items[selindex];
            object lstObj = listAdd.Items[selindex];
            // e.X and e.Y are screen coordinates, so they are converted before hit-testing.
            // IndexFromPoint returns -1 below the last item.
            if (listAdd.IndexFromPoint(listAdd.PointToClient(new Point(e.X, e.Y))) != -1)
            {
                listAdd.Items.Insert(listAdd.IndexFromPoint(listAdd.PointToClient(new Point(e.X, e.Y))), e.Data.GetData(DataFormats.Text));
                listAdd.Items.RemoveAt(listAdd.SelectedIndex);
                lstKeyAdd.Items.RemoveAt(selindex);
                // The key is reinserted where the caption object now sits, found by IndexOf, which
                // keeps lstKeyAdd aligned with listAdd for OK.
                lstKeyAdd.Items.Insert(listAdd.Items.IndexOf(lstObj), lstkeyObj);
            }
            else
            {
                listAdd.Items.Insert(listAdd.Items.Count, e.Data.GetData(DataFormats.Text));
                listAdd.Items.RemoveAt(listAdd.SelectedIndex);
                lstKeyAdd.Items.RemoveAt(selindex);
                lstKeyAdd.Items.Insert(listAdd.Items.IndexOf(lstObj), lstkeyObj);
            }
        }

        

        /// <summary>
        /// Move must be allowed on entry, or the list refuses the drop.
        /// </summary>
        private void listAdd_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = System.Windows.Forms.DragDropEffects.Move;
        }

        /// <summary>
        /// Repeats the Move effect while the drag moves over the list, so the drop stays allowed.
        /// </summary>
        private void listAdd_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Starts a drag of the selected caption on a left click when a caption is selected.
        /// DoDragDrop returns only after the drop ends, and the entry whose text matches the
        /// dragged caption is then reselected.
        /// </summary>
        private void listAdd_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && !String.IsNullOrEmpty(listAdd.Text))
            {
                String s = listAdd.Text;
                listAdd.DoDragDrop(listAdd.Text, DragDropEffects.All);
                listAdd.SetSelected(listAdd.Items.IndexOf(s), true);
            }
            
        }
    }
}
