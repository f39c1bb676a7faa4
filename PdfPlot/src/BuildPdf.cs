/*
 * Builds one PDF report held in static fields, so every public method works on the same document.
 * SetupPDFDocument must run first: it creates the document and its single section, takes page size
 * and orientation from SettingsCyveVik, derives PageWidth, defines the Normal, Heading1 and
 * Heading2 styles, and builds the header and footer tables before adding the optional title and
 * description. Callers then append content with AddText, or with CreateTable plus Addtable or
 * AddTableToDocument, all of which write to the last section. SaveDocumentAndOpen renders that
 * document to a file the user picks. Header text goes through CreatePar, which expands
 * placeholders from the stored title and user name.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using PdfSharpCore.Pdf;
using CyveVik.Library;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PdfPlot
{
    public class BuildPdf
    {
        /// <summary>
        /// File names such as "Logo" and "ProgramLogo" are appended to this string directly, with
        /// no separator inserted between them.
        /// </summary>
        static string DirectoryPath = Variables.AppDataFolder;
        static readonly ReportFontResolver fontResolver = new ReportFontResolver();

        /// <summary>
        /// Page size in centimetres, used to lay out the header and footer columns. getPageWidth
        /// overwrites it for A4 and A3; for other formats the previous values remain, which are A4
        /// portrait at first.
        /// </summary>
        public static double PageWidth { get; private set; } = 21;
        public static double PageHeight { get; private set; } = 29.7;


        /// <summary>
        /// Shared by all methods and null until SetupPDFDocument runs, so AddText, Addtable and
        /// AddTableToDocument need that call first.
        /// </summary>
        static Document document;
        static Section section;
        static Image image;
        static Paragraph paragraph;

        /// <summary>
        /// Set by SetupPDFDocument. title and UserName feed the [title], [name] and [initials]
        /// placeholders in CreatePar, and LicensType is printed in the footer.
        /// </summary>
        static string title = "";
        static string Description = "";
        static string programName = "";
        static string ProgramLogo = "";
        static string LicensType = "";
        static string UserName = "";

        public static void SetupPDFDocument(string title1, string Description1, string programName1, string ProgramLogo1, string userName, string LicensType1)
        {
            title = title1;
            Description = Description1;
            programName = programName1;
            ProgramLogo = ProgramLogo1;
            LicensType = LicensType1;

            UserName = userName;

            // MigraDocCore reads every image (here and in the callers' AddImage) through this source,
            // and the fonts through this resolver.
            if (ImageSource.ImageSourceImpl == null)
                ImageSource.ImageSourceImpl = new PdfSharpCore.Utils.ImageSharpImageSource<SixLabors.ImageSharp.PixelFormats.Rgba32>();
            // The resolver is assigned on every setup, replacing the process-wide setting that
            // PdfSharpCore uses to find fonts when rendering.
            PdfSharpCore.Fonts.GlobalFontSettings.FontResolver = fontResolver;

            document = new Document();

            section = document.AddSection();
            section.PageSetup.PageFormat = PageFormatSize();
            document.DefaultPageSetup.Orientation = PageOrientation();
            // Must run after the format and orientation are set, because it reads both. It must
            // also run before SetupHeader and SetupFooter, which size their columns from
            // PageWidth.
            getPageWidth();

            // The larger top margin leaves room for the header table with its logo and three lines
            // of text.
            document.DefaultPageSetup.TopMargin = Unit.FromCentimeter(3.5);
            document.DefaultPageSetup.BottomMargin = Unit.FromCentimeter(2.5);

            Style style = document.Styles["Normal"];
            style.Font.Name = "Calibri";
            style.Font.Size = 10;

            style = document.Styles["Heading1"];
            style.Font.Name = "Calibri Light";
            style.Font.Size = 28;
            style.Font.Color = Colors.DarkBlue;
            style.ParagraphFormat.PageBreakBefore = false;
            style.ParagraphFormat.SpaceAfter = 6;

            style = document.Styles["Heading2"];
            style.Font.Name = "Calibri Light";
            style.Font.Size = 16;
            style.Font.Color = Colors.DarkBlue;
            style.ParagraphFormat.PageBreakBefore = false;
            style.ParagraphFormat.SpaceBefore = 6;
            style.ParagraphFormat.SpaceAfter = 6;

            SetupHeader();
            SetupFooter();

            // An empty title or description adds no paragraph.
            if (title != "")
            {
                paragraph = document.LastSection.AddParagraph(title, "Heading1");
            }

            if (Description != "")
            {
                paragraph = document.LastSection.AddParagraph(Description, "Normal");
            }
        }
        /// <summary>
        /// Does nothing if the dialog is cancelled. Otherwise it renders the current document,
        /// saves it to the chosen path and opens it with Process.Start. An IOException shows its
        /// own message; any other failure shows a generic one.
        /// </summary>
        public static void SaveDocumentAndOpen(string fileName)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = fileName;
            dlg.Filter = "pdf files (*.pdf)|*.pdf*"; ;
            dlg.FilterIndex = 2;
            dlg.DefaultExt = "pdf";
            dlg.AddExtension = true;


            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The true argument makes the renderer use Unicode text encoding.
                    PdfDocumentRenderer pdfRenderer = new PdfDocumentRenderer(true);
                    pdfRenderer.Document = document;
                    pdfRenderer.RenderDocument();

                    pdfRenderer.PdfDocument.Save(dlg.FileName);
                    Process.Start(dlg.FileName);
                }
                catch (IOException ex)
                {
                    MessageBox.Show(ex.Message, "An error occoured");
                }
                catch
                {
                    MessageBox.Show("Error, File could not be saved.");
                }
            }
        }
        /// <summary>
        /// text, Style, rowIndex, columnIndex and pAlignment are parallel arrays read by the same
        /// index, so each must be at least as long as text, and the addressed rows must already
        /// exist. Alignment and style are set on the whole column of each cell, so a later entry
        /// for the same column overrides an earlier one. The filled table is then appended to the
        /// last section.
        /// </summary>
        public static void Addtable(Table table, string[] text, string[] Style, int[] rowIndex, int[] columnIndex, ParagraphAlignment[] pAlignment)
        {
            for (int i = 0; i < text.Length; i++)
            {
                table.Rows[rowIndex[i]].Cells[columnIndex[i]].AddParagraph(text[i]);
                table.Rows[rowIndex[i]].Cells[columnIndex[i]].Column.Format.Alignment = pAlignment[i];
                table.Rows[rowIndex[i]].Cells[columnIndex[i]].Column.Style = Style[i];
            }

            document.LastSection.Add(table);

        }
        /// <summary>
        /// Appends an already filled table, unlike Addtable, which fills it first.
        /// </summary>
        public static void AddTableToDocument(Table table)
        {
            document.LastSection.Add(table);
        }

        /// <summary>
        /// The style name must exist in the document's styles; SetupPDFDocument defines Normal,
        /// Heading1 and Heading2.
        /// </summary>
        public static void AddText(string text, string Style = "Normal")
        {
            paragraph = document.LastSection.AddParagraph(text, Style);
        }

        /// <summary>
        /// Builds a one-row table of three text columns, with an extra logo column in front when
        /// Settings.LogoImage is set. Each text column gets (PageWidth - 4) / 3 cm, which on A4
        /// portrait is 17 / 3, about 5.67 cm.
        /// </summary>
        static void SetupHeader()
        {
            HeaderFooter headerFooter = section.Headers.Primary;

            Table table = new Table();
            Column column;

            double minLogoWidth = 3;
            double logoHeight = 1.3;
            double minLogoSize = minLogoWidth;

            double totalMinSizeExeptLogo = 4;
            double columnWitdth = (PageWidth - totalMinSizeExeptLogo) / 3;

            if (Settings.LogoImage != null)
            {
                // The logo is scaled to a height of 1.3 cm with a width of at most 3 cm. A 200 by
                // 100 image has ratio 2, which is below 3 / 1.3 ≈ 2.31, so its width becomes 2 ×
                // 1.3 = 2.6 cm. Wider images stay at 3 cm.
                if (Settings.LogoImage.Width / Settings.LogoImage.Height < minLogoWidth / logoHeight)
                    minLogoSize = (Settings.LogoImage.Width * logoHeight) / Settings.LogoImage.Height;

                // The 0.4 cm padding is taken from the first text column, so the logo and first
                // text column together take one column width. In the example above that is 3.0 cm
                // plus about 2.67 cm.
                column = table.AddColumn(Unit.FromCentimeter(minLogoSize + 0.4));
                column.Format.Alignment = ParagraphAlignment.Center;
                column = table.AddColumn(Unit.FromCentimeter(columnWitdth - minLogoSize - 0.4));
            }
            else
                column = table.AddColumn(Unit.FromCentimeter(columnWitdth));

            // Aligns whichever column was added last, which in both branches is the left text
            // column.
            column.Format.Alignment = ParagraphAlignment.Left;

            column = table.AddColumn(Unit.FromCentimeter(columnWitdth));
            column.Format.Alignment = ParagraphAlignment.Center;

            column = table.AddColumn(Unit.FromCentimeter(columnWitdth));
            column.Format.Alignment = ParagraphAlignment.Right;

            Row row = table.AddRow();

            Cell cell = row.Cells[0];
            int modif = 0;

            if (Settings.LogoImage != null)
            {
                // The logo is written to the app data folder because the image is added by file
                // path. The file is overwritten on every document setup.
                // Through a stream, so the path goes the same way as when the image is read back
                // (under Mono, GDI+ writes a path with backslashes as it stands).
                using (FileStream stream = File.Create(DirectoryPath + "Logo"))
                    Settings.LogoImage.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                image = cell.AddImage(ImageSource.FromFile(DirectoryPath + "Logo"));
                image.Width = minLogoSize.ToString() + "cm";
                // modif shifts the three text cells one place to the right when the logo occupies
                // cell 0.
                modif = 1;
            }

            cell = row.Cells[modif];

            // Each text cell receives three paragraphs (top, middle and bottom) from Settings,
            // with placeholders expanded by CreatePar.
            cell.Add(CreatePar(Settings.HeaderTopLeft));
            cell.Add(CreatePar(Settings.HeaderMiddleLeft));
            cell.Add(CreatePar(Settings.HeaderBottomLeft));

            cell = row.Cells[1 + modif];
            cell.Add(CreatePar(Settings.HeaderTopCenter));
            cell.Add(CreatePar(Settings.HeaderMiddleCenter));
            cell.Add(CreatePar(Settings.HeaderBottomCeter));

            cell = row.Cells[2 + modif];
            cell.Add(CreatePar(Settings.HeaderTopRight));
            cell.Add(CreatePar(Settings.HeaderMiddleRight));
            cell.Add(CreatePar(Settings.HeaderBottomRight));

            headerFooter.Add(table);
        }
        /// <summary>
        /// Lays out a three-column footer: program logo, program name with version, and licence
        /// text with the page count. On A4 portrait the columns are 1.65, about 5.67 and about 9.68
        /// cm, which together make PageWidth minus 4, or 17 cm.
        /// </summary>
        static void SetupFooter()
        {
            Table table = new Table();

            double totalMinSizeExeptLogo = 4;
            double logoWitdth = 1.65;
            double columnWitdth = (PageWidth - totalMinSizeExeptLogo) / 3;
            double textWitdth = PageWidth - totalMinSizeExeptLogo - (logoWitdth + columnWitdth);

            Column column = table.AddColumn(Unit.FromCentimeter(logoWitdth));
            column.Format.Alignment = ParagraphAlignment.Center;

            column = table.AddColumn(Unit.FromCentimeter(columnWitdth));
            column.Format.Alignment = ParagraphAlignment.Left;

            column = table.AddColumn(Unit.FromCentimeter(textWitdth));
            column.Format.Alignment = ParagraphAlignment.Right;

            Row row = table.AddRow();

            Cell cell = row.Cells[0];
            cell.VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;

            // Reads a file named ProgramLogo from the data folder. This class never writes that
            // file, so it must already be there.
            image = cell.AddImage(ImageSource.FromFile(DirectoryPath + "ProgramLogo"));
            image.Width = "1.2cm";

            cell = row.Cells[1];
            cell.VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
            cell.AddParagraph(String.Format(Variables.ProgramName + "\n Version {0}\nwww.product-site.example", Variables.CyveVikVersion));

            cell = row.Cells[2];
            cell.VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
            paragraph = cell.AddParagraph(LicensType);
            // The empty paragraph puts a blank line between the licence text and the page
            // numbering.
            paragraph = cell.AddParagraph("");


            // Produces "Page n of m" with fields that the renderer fills in for each page.
            paragraph = cell.AddParagraph();
            paragraph.AddText("Page ");
            paragraph.AddPageField();
            paragraph.AddText(" of ");
            paragraph.AddNumPagesField();
            section.Footers.Primary.Add(table);
        }

        /// <summary>
        /// Widths are in centimetres, one column per entry, and pAlignment needs at least as many
        /// entries. Only one row is added, with every cell centred vertically; callers add further
        /// rows themselves.
        /// </summary>
        public static Table CreateTable(double[] TableWidth, double borderWidth, ParagraphAlignment[] pAlignment)
        {
            Table table = new Table();
            table.Borders.Width = borderWidth;

            for (int i = 0; i < TableWidth.Length; i++)
            {
                Column column = table.AddColumn(Unit.FromCentimeter(TableWidth[i]));
                column.Format.Alignment = pAlignment[i];
            }
            Row row = table.AddRow();
            for (int i = 0; i < TableWidth.Length; i++)
            {
                row.Cells[i].VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
            }
            return table;
        }
        #region Sizes
        /// <summary>
        /// Maps setting values 0 to 4 onto A4, A3, A2, A1 and A0; any other value falls back to A4.
        /// </summary>
        static PageFormat PageFormatSize()
        {
            PageFormat pageSize = PageFormat.A4;

            if (SettingsCyveVik.PageSize == 0)
                pageSize = PageFormat.A4;
            else if (SettingsCyveVik.PageSize == 1)
                pageSize = PageFormat.A3;
            else if (SettingsCyveVik.PageSize == 2)
                pageSize = PageFormat.A2;
            else if (SettingsCyveVik.PageSize == 3)
                pageSize = PageFormat.A1;
            else if (SettingsCyveVik.PageSize == 4)
                pageSize = PageFormat.A0;
            else
                pageSize = PageFormat.A4;

            return pageSize;
        }
        static MigraDocCore.DocumentObjectModel.Orientation PageOrientation()
        {
            MigraDocCore.DocumentObjectModel.Orientation pageOrientation = MigraDocCore.DocumentObjectModel.Orientation.Portrait;

            if (SettingsCyveVik.PageLandscape)
            {
                pageOrientation = MigraDocCore.DocumentObjectModel.Orientation.Landscape;
            }

            return pageOrientation;
        }
        /// <summary>
        /// Width and height depend on the orientation: A4 landscape gives 29.7 by 21, A3 portrait
        /// gives 29.7 by 42, and A3 landscape gives 42 by 29.7.
        /// </summary>
        static void getPageWidth()
        {
            if (section.PageSetup.PageFormat == PageFormat.A4)
            {
                double width = 21;
                double height = 29.7;

                if (document.DefaultPageSetup.Orientation == MigraDocCore.DocumentObjectModel.Orientation.Landscape)
                {
                    PageWidth = height;
                    PageHeight = width;
                }
                else
                {
                    PageWidth = width;
                    PageHeight = height;
                }
            }
            else if (section.PageSetup.PageFormat == PageFormat.A3)
            {
                double height = 29.7;
                double width = 42;

                if (document.DefaultPageSetup.Orientation == MigraDocCore.DocumentObjectModel.Orientation.Landscape)
                {
                    PageWidth = width;
                    PageHeight = height;
                }
                else
                {
                    PageWidth = height;
                    PageHeight = width;
                }
            }
        }
        /// <summary>
        /// Takes the upper-cased first character of each space-separated word that starts with a
        /// letter, so "alpha beta 2gamma" gives "AB". Null, empty or whitespace input gives an
        /// empty string.
        /// </summary>
        static string GetUserInitials(string userName)
        {
            string initials = "";
            if (!string.IsNullOrWhiteSpace(userName))
            {
                initials = string.Concat(
                    userName
                        .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                        .Where(x => x.Length >= 1 && char.IsLetter(x[0]))
                        .Select(x => char.ToUpper(x[0]))
                );
            }
            return initials;
        }
        #endregion
        /// <summary>
        /// Text must not be null, since Replace is called on it. [title], [name] and [initials] are
        /// replaced with plain text first; [page], [pages] and [date] then become fields.
        /// </summary>
        internal static Paragraph CreatePar(string Text)
        {
            Paragraph paragraph = new Paragraph();

            string fullName = UserName;
            string initials = GetUserInitials(fullName);

            string[] keyWords = { "[title]", "[name]", "[initials]" };
            string[] fill = { title, fullName, initials };

            for (int i = 0; i < keyWords.Length; i++)
            {
                Text = Text.Replace(keyWords[i], fill[i]);
            }

            // Splitting on "[page]" leaves "[pages]" intact because its closing bracket comes
            // later. For "Page [page] of [pages]" the pieces are "Page " and " of [pages]". The
            // first is written, then a page field; the second splits again into " of ", a
            // page-count field and an empty string.
            string[] textByPage = Text.Split(new[] { "[page]" }, StringSplitOptions.None);

            for (int i = 0; i < textByPage.Length; i++)
            {
                string[] textByPage2 = textByPage[i].Split(new[] { "[pages]" }, StringSplitOptions.None);

                for (int j = 0; j < textByPage2.Length; j++)
                {
                    string[] textByDate = textByPage2[j].Split(new[] { "[date]" }, StringSplitOptions.None);

                    for (int k = 0; k < textByDate.Length; k++)
                    {
                        paragraph.AddText(textByDate[k]);

                        // A field is inserted only between pieces, so n occurrences of a marker
                        // yield n fields and none after the last piece.
                        if (k < textByDate.Length - 1)
                            paragraph.AddDateField("dd/MM-yyyy");
                    }

                    if (j < textByPage2.Length - 1)
                        paragraph.AddNumPagesField();
                }

                if (i < textByPage.Length - 1)
                    paragraph.AddPageField();
            }

            return paragraph;
        }
    }
}
