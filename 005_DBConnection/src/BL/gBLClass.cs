/*
 * Holds product and role name-to-ID maps in static dictionaries that callers replace through
 * SetProducts and SetRoles. It uses them to fill WinForms combo boxes and a C1 grid, and to
 * translate between names and IDs in both directions. All members are static, so every form in the
 * process shares the same maps, and the fill and lookup methods see only what was last set.
 * SetPrevDBConnection hands a settings string to gModule, where Connect parses it.
 */
using System.Collections.Generic;
using C1.Win.C1FlexGrid.Classic;
using System.Windows.Forms;
using DBConnection.Class;
using DBTransactionFrameWork;
using System;

namespace DBConnection.BL
{
    public class gBLClass
    {
        /// <summary>
        /// Both maps start empty, so fills produce no rows or items and ID lookups return 0 until
        /// the setters run.
        /// </summary>
        private static Dictionary<string, int> gsProduts = new Dictionary<string, int>();
        private static Dictionary<string, int> gsRoles = new Dictionary<string, int>();

        public static void SetProducts(Dictionary<string, int> Produts)
        {
            // Keeps the caller's dictionary object itself, so later changes the caller makes to it
            // show up here.
            gsProduts = Produts;
        }

        public static void SetRoles(Dictionary<string, int> Roles)
        {
            gsRoles = Roles;
        }

        public static void SetPrevDBConnection(string PrevRptDBSettings)
        {
            // Connect splits this string on semicolons, so it must be set before the first
            // successful Connect call.
            gModule.DBSettings = PrevRptDBSettings;
        }  
        
        /// <summary>
        /// Makes one grid row per product below row 0, which is left for the header. With three
        /// products the grid gets four rows and rows 1 to 3 are filled.
        /// </summary>
        public static void FillProductsGrid(ref C1FlexGridClassic CgdProduct)
        {
            CgdProduct.Rows = gsProduts.Count + 1;
            int index = 1;
            foreach (KeyValuePair<string, int> item in gsProduts)
            {
                if (index != 0)
                {
                    // Column positions are looked up by name on every row, so the grid needs
                    // columns named ProductID and ProductName.
                    CgdProduct.set_TextMatrix(index, CgdProduct.ColumnCollection.IndexOf("ProductID"), item.Value.ToString());
                    CgdProduct.set_TextMatrix(index, CgdProduct.ColumnCollection.IndexOf("ProductName"), item.Key);
                }
                index++;
            }
        }

        public static void FillProducts(ref ComboBox cmbProduct)
        {
            cmbProduct.Items.Clear();
            if (gsProduts.Count > 0)
            {
                foreach (string products in gsProduts.Keys)
                    cmbProduct.Items.Add(products.ToUpper());
            }

            // Setting Sorted after the adds orders the upper-cased names alphabetically, so index
            // 0 below is the first name in that order and not the first dictionary entry.
            cmbProduct.Sorted = true;

            if (cmbProduct.Items.Count > 0)
                cmbProduct.SelectedIndex = 0;
        }

        public static int GetProductID(string Product)
        {
            int i;
            // TryGetValue leaves i at 0 when the key is absent, so an unknown name yields 0. The
            // combo boxes show upper-cased names, so passing the shown text matches only if the
            // stored key is upper case or the dictionary's comparer ignores case.
            gsProduts.TryGetValue(Product, out i);
            return i;
        }

        public static string GetProductName(int ProductID)
        {
            string strProductName = null;
            foreach (KeyValuePair<string, int> item in gsProduts)
            {
                if (item.Value == ProductID)
                {
                    strProductName = item.Key;
                    // Returns on the first entry with this ID, or null after the loop when none
                    // matches.
                    return strProductName;
                }
            }
            return strProductName;
        }

        public static int GetRoleID(string Role)
        {
            int i;
            gsRoles.TryGetValue(Role, out i);
            return i;
        }

        public static string GetRoleName(int RoleID)
        {
            string strRoleName = null;
            // Unlike GetProductName this loop does not stop early, so if several roles share an ID
            // the last one enumerated is returned; null when none matches.
            foreach (KeyValuePair<string, int> item in gsRoles)
            {
                if (item.Value == RoleID)
                {
                    strRoleName = item.Key;
                }
            }
            return strRoleName;
        }

        public static void FillRoles(ref ComboBox cmbRole)
        {
            // Unlike FillProducts, the items are not sorted and nothing is selected.
            cmbRole.Items.Clear();
            if (gsRoles.Count > 0)
            {
                foreach (string Roles in gsRoles.Keys)
                    cmbRole.Items.Add(Roles.ToUpper());
            }
        }

        /// <summary>
        /// Fills a fixed list whatever the stored maps hold.
        /// </summary>
        public static void GetClientType(ref ComboBox cmbClientType)
        {
            cmbClientType.Items.Clear();
            cmbClientType.Items.Add("ALL");
            cmbClientType.Items.Add("CLI-RETAIL");
            cmbClientType.Items.Add("CLI-ONLINE");
        }
    }
}
