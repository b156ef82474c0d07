/*
 * Calls SaleDetailDocClass.Insert with two lines, the second lacking either its group or its good.
 * It checks that Insert returns a failure with the matching message and never reaches the
 * database.
 */
using System;
using System.Data;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Sale;
using Xunit;

namespace ValvoTo.Tests.Classes
{
    /// <summary>Saving a document's lines.</summary>
    public class DocumentSaveTests
    {
        [Fact]
        public void ASaleLineWithoutItsGroupOrGoodStopsTheSaleBeforeAnyLineIsSaved()
        {
            using (ProgramWindows windows = new ProgramWindows())
            using (new NoServer())
            {
                foreach (string field in new[] { "GoodGroupID", "GoodID" })
                {
                    DataTable lines = new DataTable();
                    lines.Columns.Add("GoodGroupID", typeof(Guid));
                    lines.Columns.Add("GoodID", typeof(Guid));
                    lines.Rows.Add(Guid.NewGuid(), Guid.NewGuid());
                    // Only the second row carries Guid.Empty. A check that stopped only after
                    // saving the valid first row would have reached the database and shown a box.
                    lines.Rows.Add(Guid.NewGuid(), Guid.NewGuid())[field] = Guid.Empty;

                    MethodReturn result = SaleDetailDocClass.Insert(Guid.NewGuid(), lines, false, Guid.NewGuid(), 1, false);

                    Assert.False(result.WorkProperly);
                    // Each empty field has its own message, so the message tells which check
                    // stopped the save.
                    Assert.Equal(field == "GoodGroupID" ? "گروه کالا نامشخص است" : "کالا نامشخص است", result.Message);
                }
                // No call reached the database, whose failure would have shown an error box.
                Assert.Empty(windows.Messages);
            }
        }
    }
}
