using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;
using Xunit;

namespace Trading.Tests.Misc
{
    [Collection("WinForms")]
    public class FOSymbolCMPriceTests
    {
        // The cash price row a derivatives watch shows for its symbol (Watch.RightClickMenu.cs hands it the watch's grid,
        // one column per field id): a field changed by a tick is written to its column once, then marked painted.
        [Fact]
        public void ChangedFieldIsWrittenOnceToItsColumn()
        {
            MdiTrading.WatchFid = new FIDHelper();
            MdiTrading.WatchFid.SetFID(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "FIELDS.DEF"));
            int[] fids = MdiTrading.WatchFid.GetFIDDict().Keys.ToArray();
            C1FlexGridClassic grid = new C1FlexGridClassic();
            grid.Cols = fids.Length + 1;
            grid.Rows = 2;
            for (int i = 0; i < fids.Length; i++)
                grid.ColumnCollection[i + 1].Name = fids[i].ToString();
            int col = grid.ColumnCollection.IndexOf("10");
            CiRecord rec = new CiRecord();
            rec.LoadFIDs(MdiTrading.WatchFid);
            rec.p_RowIndex = 1;
            using (Form host = new Form())
            using (FOSymbolCMPrice form = new FOSymbolCMPrice())
            {
                host.Controls.Add(grid);
                host.Show();
                form.SetFAOsymbol(ref grid, ref rec);
                CiField last = rec.GetArrayList()[10];
                last.p_Data = 101.5;

                form.UpdateWatch(rec);
                Assert.Equal(101.5, grid.GetData(1, col));
                Assert.Equal((int)CiField.FIELD_STATE.INACTIVE, last.p_State);

                grid.SetData(1, col, null);
                form.UpdateWatch(rec);
                Assert.Null(grid.GetData(1, col));
            }
        }
    }
}
