/*
 * Adds the stringer reinforcement table to the PDF when the plot settings ask for it: a grey
 * header naming five columns, then one row per reinforcement group that has stringers, and finally
 * the finished table is handed to the document builder. The last column's font colour depends on
 * the group's u value.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using CyveVik.Library;
using LinearProgramming;

namespace CyveVik
{
    public partial class PdfCreate
    {
        #region AddReinforcement
        private void AddReinforcementStringerTable()
        {
            // With the setting off, nothing is built or added, so the PDF has no such table at
            // all.
            if (PdfPlot.SettingsCyveVik.ShowReinforcementStringerTable)
            {
                double pottomMargin = 0.75;
                ParagraphAlignment paragraphAlignmentCentered = ParagraphAlignment.Center;
                // Five columns, one per header cell below, as in the stringer reinforcement grid.
                Table StringerReinforcementTable = PdfPlot.BuildPdf.CreateTable(new double[] { 0.5, 5, 1, 1.5, 1 }, pottomMargin,
                    new ParagraphAlignment[] { paragraphAlignmentCentered, paragraphAlignmentCentered, paragraphAlignmentCentered, paragraphAlignmentCentered, paragraphAlignmentCentered });

                // The first row, already present when CreateTable returns, serves as the header;
                // data rows are appended after it.
                StringerReinforcementTable.Rows[0].Shading.Color = Colors.LightGray;
                StringerReinforcementTable.Rows[0].Cells[0].AddParagraph("#");
                StringerReinforcementTable.Rows[0].Cells[1].AddParagraph("Stringers");
                StringerReinforcementTable.Rows[0].Cells[2].AddParagraph("n");
                StringerReinforcementTable.Rows[0].Cells[3].AddParagraph(@"ϕ [" + Variables.UnitReinforcement.Unit + "]");
                StringerReinforcementTable.Rows[0].Cells[4].AddParagraph(@"u");

                foreach (var l in StringerModel.StringerReinforcementGroups)
                {
                    // Groups without stringers are left out, as in the shear table.
                    if (l.Stringers.Count > 0)
                    {
                        Row row = StringerReinforcementTable.AddRow();
                        // N0 prints the index with no decimals, e.g. 3 as "3".
                        row.Cells[0].AddParagraph(l.Index.ToString("N0"));
                        row.Cells[0].Shading.Color = ConvertColor(l.Color);
                        // A space follows each comma, so "1,2,3" prints as "1, 2, 3"; this text is
                        // left-aligned while the numeric cells are right-aligned.
                        row.Cells[1].AddParagraph(l.DisplayStringersString.Replace(",", ", ")).Format.Alignment = ParagraphAlignment.Left;
                        row.Cells[2].AddParagraph(l.DisplayNString).Format.Alignment = ParagraphAlignment.Right;
                        row.Cells[3].AddParagraph(l.DisplayØString).Format.Alignment = ParagraphAlignment.Right;
                        row.Cells[4].AddParagraph(l.DisplayUString).Format.Alignment = ParagraphAlignment.Right;

                        // A u of exactly 1 still shows green; anything above, such as 1.01, shows
                        // red.
                        if (l.u <= 1)
                        {
                            row.Cells[4].Format.Font.Color = Colors.Green;
                        }
                        else
                        {
                            row.Cells[4].Format.Font.Color = Colors.Red;
                        }

                        foreach (Cell c in row.Cells)
                        {
                            c.VerticalAlignment = VerticalAlignment.Center;
                        }
                    }
                }
                // Added only after the loop, so when no group has stringers the table holds just
                // its header.
                PdfPlot.BuildPdf.AddTableToDocument(StringerReinforcementTable);
            }
        }
        #endregion
    }
}
