/*
 * Plain holder with public fields: a new text box, BUYSELL and ric strings, and a RecordUpdater.
 */
using System.Windows.Forms;
using Trading;

namespace Trading
{
    public class UpdationType
    {
        public TextBox txt = new TextBox();

        public string BUYSELL;
        public string ric;
        public RecordUpdater Rec_Updatr;
        public UpdationType()
        {
        }
    }
}
