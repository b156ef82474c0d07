// The label layouts that PrintLabelClass and the Cached* wrappers of this folder create, in their
// plainest form. Every label template holds the slots that PrintLabel fills or hides: Image1 to
// Image10 and Text1 to Text100, which it places and sizes itself.
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;

namespace ValvoTo.Classes.Labeling.Crystalls
{
    public abstract class LabelTemplate : ReportClass
    {
        protected LabelTemplate()
        {
            Add("Section3", Names("Text", 100), null, Names("Image", 10));
        }

        private static string Names(string prefix, int count)
        {
            return string.Join(" ", Enumerable.Range(1, count).Select(i => prefix + i));
        }
    }

    public class LabelCR2Row : LabelTemplate
    {
    }

    public class LabelCR3Row : LabelTemplate
    {
    }

    public class LabelCR3525 : LabelTemplate
    {
    }

    public class LabelCR4025 : LabelTemplate
    {
    }

    public class LabelCR4515 : LabelTemplate
    {
    }

    public class LabelCR4530 : LabelTemplate
    {
    }

    public class LabelCR5020 : LabelTemplate
    {
    }

    public class LabelCR5025 : LabelTemplate
    {
    }

    public class LabelCR5030 : LabelTemplate
    {
    }

    public class LabelCR5055 : LabelTemplate
    {
    }

    public class LabelCR5545 : LabelTemplate
    {
    }

    public class JewelLabelCR : LabelTemplate
    {
    }

    /// <summary>
    /// An A4 sheet of 29 x 21 mm labels, 7 across and 14 down, each cell a subreport that
    /// PrintLabelA4 fills through PrintLabel.
    /// </summary>
    public class LabelCR2921A4 : ReportClass
    {
        public LabelCR2921A4()
        {
            for (int i = 1; i <= 7 * 14; i++)
                AddSubreport("Section3", "Subreport" + i, new LabelCell());
        }

        private class LabelCell : LabelTemplate
        {
        }
    }
}
