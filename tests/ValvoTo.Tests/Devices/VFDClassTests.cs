// Tests of VFDClass, the customer display front: the standby rotation driven by its second timer.
using System;
using System.Reflection;
using ValvoTo.Classes.VFD;
using Xunit;

namespace ValvoTo.Tests.Devices
{
    public class VFDClassTests
    {
        private static FieldInfo Field(string name)
        {
            return typeof(VFDClass).GetField(name, BindingFlags.NonPublic | BindingFlags.Static);
        }

        [Fact]
        public void StandbyRowWithBlankTime_IsShownForASecondAndTheRotationMovesOn()
        {
            var table = VFDClass.StandbyTable;
            table.Rows.Clear();
            foreach (var time in new[] { "", "5" })
            {
                var row = table.NewRow();
                row[VFDClass.Fields.Time.ToString()] = time;
                table.Rows.Add(row);
            }
            Field("_row").SetValue(null, 0);
            var timer = (System.Windows.Forms.Timer)Field("_timer2").GetValue(null);
            var tick = typeof(VFDClass).GetMethod("_timer2_Tick", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                tick.Invoke(null, new object[] { timer, EventArgs.Empty });
                Assert.Equal(1000, timer.Interval);
                Assert.Equal(1, Field("_row").GetValue(null));
                tick.Invoke(null, new object[] { timer, EventArgs.Empty });
                Assert.Equal(5000, timer.Interval);
            }
            finally
            {
                timer.Stop();
                table.Rows.Clear();
            }
        }
    }
}
