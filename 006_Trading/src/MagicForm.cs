/*
 * A Windows Forms base class that offers virtual hooks for watch updates, adding symbols,
 * subscribing and theming. Every body here is empty, so calling a hook on this class does nothing
 * until a derived form overrides it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using C1.Win.C1FlexGrid;

using System.Security.Permissions;


namespace Trading
{
    public class MagicForm : Form
    {
        public MagicForm()
        {
        }

        public virtual void UpdateWatch(CiRecord recAcc)
        {

        }
        public virtual void UpdateWatchfromwatch(CiRecord recAcc)
        {

        }

        public virtual void UpdateWatch(ArrayList a_arrList, int Fid)
        {

        }

        public virtual void UpdateWatch(Dictionary<int, ArrayList> a_arrList)
        {

        }
        public virtual void UpdateWatch(FEAPI.Common.Field a_arrList, FEAPI.Common.Field a_arrList2, CiRecord a_Rec)
        {

        }

        /// <summary>
        /// Takes two list and field-id pairs; this base version ignores both.
        /// </summary>
        public virtual void UpdateWatch(ArrayList a_arrList, int Fid, ArrayList a_arrList2, int Fid2)
        {

        }

        public virtual void AddSelectedSymbols(SelectedSymbol a_SelSymbol)
        {

        }
        /// <summary>
        /// Neither list is read here, so a derived form decides how deletions and additions
        /// combine.
        /// </summary>
        public virtual void AddSymbolsToWatch(List<SelectedSymbol> symbolList, List<int> a_deletedList)
        {

        }
        public virtual void AddSymbolsToWatch(string symbolName)
        {

        }

        public virtual void AddSymbolsToWatch(string[] symbolName)
        {

        }
        public virtual void AddSymbolsToWatch(List<string> symbolList)
        {

        }

        /// <summary>
        /// Resubscribe and UnSubscribe impose no call order here.
        /// </summary>
        public virtual void Resubscribe()
        {

        }
        public virtual void UnSubscribe()
        {

        }
        public virtual void SetTheme()
        {

        }
    }
}
