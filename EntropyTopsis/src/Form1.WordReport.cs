/*
 * Builds a Word report of a finished calculation that ranks alternatives by their distance to
 * positive and negative ideal solutions, then saves it where the user chooses. The menu handler
 * first checks the form's matrix and calculation flags and a stored export counter. It then drives
 * a hidden Word instance through six sections, each a Heading 1 paragraph followed by a table. The
 * table cells come from two sources: text boxes on the form, found by name, and the arrays
 * normalized_values, weighted_values, positive_ideal, negative_ideal, positive_distance and
 * negative_distance. The form fields x (alternatives) and y (criteria) set every table's size and
 * every loop bound. Word is always quit at the end of the handler: after a save, after a cancelled
 * dialog, or when an exception is rethrown.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;
using System.Windows.Forms.DataVisualization.Charting;

namespace topsis3
{
    public partial class Form1 : Form
    {



        /// <summary>
        /// Handles the save-to-Word menu item. The sections are written strictly in document order,
        /// because each new heading and table is appended after the one before. Text box names use
        /// the suffixes 9 to y+8 for criteria and 9 to x+8 for alternatives. Subtracting 7 from a
        /// suffix gives the table index, so suffix 9 lands in row or column 2, and row or column 1
        /// holds the labels.
        /// </summary>
        private void ذخیرهدروردToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Without a built matrix the text boxes read below may not exist, so the export stops
            // before Word is started.
            if (!create_matris)
            {
                MessageBox.Show(" ماتریس ساخته نشده است", "خطا");
                return;
            }
            // The result arrays are only read when the calculation flag is set, so the export
            // stops here if no calculation has run.
            if (!calculated)
            {
                MessageBox.Show(" محاسبه انجام نشده است", "خطا");
                return;
            }
            // Exports are refused once the stored counter is above 4, unless the stored setting tb
            // equals the fixed value compared here. Starting from 0, the counter passes at 0, 1,
            // 2, 3 and 4, and the fifth export leaves it at 5.
            if (Properties.Settings.Default.tb != "ent110" && Properties.Settings.Default.t_int_save > 4)
            {
                MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید", "اعلان");
                return;
            }
            // This condition is the exact negation of the previous guard, so it is always true
            // when reached.
            if (Properties.Settings.Default.tb == "ent110" || Properties.Settings.Default.t_int_save <= 4)
            {

                // The counter is raised before any document is built, so an export that is later
                // cancelled in the dialog or fails still counts.
                Properties.Settings.Default.t_int_save++;


                // Without Save the incremented counter would only last until the application
                // closes.
                Properties.Settings.Default.Save();


                // Word runs hidden, so this instance keeps running until Quit is called in one of
                // the branches at the end, or in the catch when the export fails.
                Microsoft.Office.Interop.Word.Application word_app = new Microsoft.Office.Interop.Word.Application();
                // Every Word call that can fail sits inside this try, so the catch can quit the
                // hidden instance. The Application constructor runs before the try, so if Word
                // cannot be started, that exception reaches the caller with no cleanup step.
                try
                {
                    // The report is built without showing Word, so the progress bar is the only
                    // feedback while the cells are filled.
                    word_app.Visible = false;
                    progressBar1.Visible = true;
                    // Missing.Value is passed for each optional COM ref parameter, which tells
                    // Word to use that parameter's default.
                    object objMissing_ = System.Reflection.Missing.Value;
                    Microsoft.Office.Interop.Word.Document document = word_app.Documents.Add(ref objMissing_, ref objMissing_, ref objMissing_, ref objMissing_);
                    // An empty paragraph is added first, so the first heading sits in its own
                    // paragraph after it.
                    document.Content.Paragraphs.Add(ref objMissing_);
                    Microsoft.Office.Interop.Word.Paragraph para1 = document.Content.Paragraphs.Add(ref objMissing_);
                    object styleHeading1 = "Heading 1";
                    // The style is set before the text, so the heading text takes Heading 1
                    // formatting.
                    para1.Range.set_Style(ref styleHeading1);
                    para1.Range.Text = "گام اول: ایجاد ماتریس تصمیم گیری";
                    para1.Range.InsertParagraphAfter();


                    Microsoft.Office.Interop.Word.Paragraph tableParagraph = document.Paragraphs.Add(ref objMissing_);
                    // The placeholder gives the paragraph a non-collapsed range, and Tables.Add
                    // then replaces that range with the table.
                    tableParagraph.Range.Text = "...";

                    // The first table has x+3 rows and y+1 columns: one header row, x alternative
                    // rows, a criterion-type row at x+2 and a weight row at x+3, plus the label
                    // column. For example, x=3 and y=4 give 6 rows and 5 columns.
                    Microsoft.Office.Interop.Word.Table firstTable = document.Tables.Add(tableParagraph.Range, x+3, y+1, ref objMissing_, ref objMissing_);

                    // Setting Borders.Enable to 1 draws the grid lines of every cell.
                    firstTable.Borders.Enable = 1;

                    firstTable.Cell(1, 1).Range.Text = "ماتریس";
                    firstTable.Cell(1, 1).Shading.BackgroundPatternColor =Microsoft.Office.Interop.Word.WdColor.wdColorBrightGreen;
                    // The outer loop walks the criteria. The header for criterion suffix s goes to
                    // column s-7, so suffix 9 goes to column 2 and suffix y+8 goes to column y+1.
                    for (int satrcount = 9; satrcount<=  y + 8; satrcount++)
                    {
                        // Controls.Find with true searches nested containers too. If no text box
                        // has the name, FirstOrDefault returns null and .Text throws, which sends
                        // control to the catch.
                        TextBox tbsatr = this.Controls.Find("tbsatr" + satrcount, true).FirstOrDefault() as TextBox;
                        Microsoft.Office.Interop.Word.Cell cell = firstTable.Cell(1, satrcount-7);
                        cell.Range.Text = tbsatr.Text;
                        cell.Range.Font.Bold = 1;
                        cell.Range.Font.Name = "verdana";
                        cell.Range.Font.Size = 10;
                        cell.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                        cell.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;


                        // The inner loop fills one criterion column down the alternative rows. The
                        // text box name joins the two suffixes as digits, so alternative 9 with
                        // criterion 10 reads "tb910".
                        for (int soton= 9; soton <= x+8; soton++)
                        {
                        TextBox tbsoton = this.Controls.Find("tb" +soton+satrcount, true).FirstOrDefault() as TextBox;
                        Microsoft.Office.Interop.Word.Cell cell2 = firstTable.Cell(soton-7, satrcount-7);
                        cell2.Range.Text = tbsoton.Text;

                        }

                        // Column 1 of the two rows below the alternatives gets its labels here.
                        // The labels are written again on each pass of the criterion loop.
                        Microsoft.Office.Interop.Word.Cell cell3 = firstTable.Cell(x + 2, 1);
                        cell3.Range.Text = "نوع معیار";
                        cell3.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray10;
                        cell3.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell3.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;

                        Microsoft.Office.Interop.Word.Cell cell4 = firstTable.Cell(x + 3, 1);
                        cell4.Range.Text = "وزن معیار";
                        cell4.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray10;
                        cell4.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell4.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;

                        // Each criterion's weight comes from its tbv text box and goes into the
                        // last row, x+3, under that criterion's column.
                        TextBox tbv = this.Controls.Find("tbv" + satrcount, true).FirstOrDefault() as TextBox;
                        Microsoft.Office.Interop.Word.Cell cell5 = firstTable.Cell(x + 3, satrcount-7);
                        cell5.Range.Text = tbv.Text;
                        cell5.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray10;
                        cell5.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell5.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        // Progress is the share of criteria done so far. With y=4 the bar shows
                        // 25, 50, 75 and 100. The division only runs inside the loop, so y is at
                        // least 1 whenever it executes.
                        progressBar1.Value = ((satrcount-8) * 100) / y ;




                    }

                    // The row labels are written after the data, one per alternative, in column 1
                    // at row suffix-7.
                    for (int soton = 9; soton <= x + 8; soton++)
                    {
                        TextBox tbsoton = this.Controls.Find("tbsoton" + soton, true).FirstOrDefault() as TextBox;
                        Microsoft.Office.Interop.Word.Cell cell2 = firstTable.Cell(soton - 7, 1);
                        cell2.Range.Text = tbsoton.Text;
                        cell2.Range.Font.Bold = 1;
                        cell2.Range.Font.Name = "verdana";
                        cell2.Range.Font.Size = 10;
                        cell2.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                        cell2.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell2.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    }




                    /////////////////////////////////////////// second ///////////////
                
                    tableParagraph.Range.Collapse(Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd);
                    // Each new section is appended with Content.Paragraphs.Add, which puts its
                    // heading after the table just written.
                    tableParagraph.Range.InsertParagraphAfter();
                    tableParagraph.Range.Collapse(Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd);

                    Microsoft.Office.Interop.Word.Paragraph secondpara = document.Content.Paragraphs.Add(ref objMissing_);
                    secondpara.Range.set_Style(ref styleHeading1);
                    secondpara.Range.Text = "گام دوم : نرمالسازی یا بی مقیاس کردن ماتریس";
                    secondpara.Range.InsertParagraphAfter();

                    tableParagraph = document.Paragraphs.Add(ref objMissing_);
                    tableParagraph.Range.Text = "...";

                    // The normalized table has only the header row and x alternative rows, so it
                    // has x+1 rows and no type or weight rows.
                    firstTable = document.Tables.Add(tableParagraph.Range, x+1, y+1, ref objMissing_, ref objMissing_);

                    firstTable.Borders.Enable = 1;

                    firstTable.Cell(1, 1).Range.Text = "ماتریس بی مقیاس";
                    firstTable.Cell(1, 1).Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorBrightGreen;


                    // normalized_values is read criterion by criterion, with all alternatives of one criterion
                    // in a row. Entry index = (criterion-9)*x + (alternative-9). For example, with
                    // x=3, normalized_values[3] is alternative 1 of criterion 2. It needs at least x*y entries.
                    int countarray = 0;
               
                    // The loop shape is the same as in the first table, but the cells come from
                    // normalized_values and not from text boxes.
                    for (int satrcount = 9; satrcount <= y + 8; satrcount++)
                    {
                        TextBox tbsatr = this.Controls.Find("tbsatr" + satrcount, true).FirstOrDefault() as TextBox;
                        Microsoft.Office.Interop.Word.Cell cell = firstTable.Cell(1, satrcount - 7);
                        cell.Range.Text = tbsatr.Text;
                        cell.Range.Font.Bold = 1;
                        cell.Range.Font.Name = "verdana";
                        cell.Range.Font.Size = 10;
                        cell.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                        cell.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;


                        // The inner loop runs over all alternatives for one criterion, which
                        // matches the array's criterion-major order, so countarray can simply
                        // advance by one per cell.
                        for (int soton = 9; soton <= x+8; soton++)
                        {
                       
                            Microsoft.Office.Interop.Word.Cell cell2 = firstTable.Cell(soton - 7, satrcount - 7);
                            // ToString formats with the current culture, so the decimal separator
                            // in the report follows the machine's regional settings.
                            cell2.Range.Text = normalized_values[countarray].ToString();
                            cell2.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                            countarray++;

                        }





                        // The bar restarts from the first criterion in this table, so it climbs to
                        // 100 once per section.
                        progressBar1.Value = ((satrcount - 8) * 100) / y;


                    }

                    // The alternative labels in column 1 are taken from the same tbsoton boxes
                    // used for the first table.
                    for (int soton = 9; soton <= x + 8; soton++)
                    {
                        TextBox tbsoton = this.Controls.Find("tbsoton" + soton, true).FirstOrDefault() as TextBox;
                        Microsoft.Office.Interop.Word.Cell cell2 = firstTable.Cell(soton - 7, 1);
                        cell2.Range.Text = tbsoton.Text;
                        cell2.Range.Font.Bold = 1;
                        cell2.Range.Font.Name = "verdana";
                        cell2.Range.Font.Size = 10;
                        cell2.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                        cell2.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell2.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    }



                    /////////////////////////////////////////
                    /// ////////////////// Third ////////////////
                    tableParagraph.Range.Collapse(Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd);
                    // The third section starts here and follows the same append-heading-then-table
                    // order.
                    tableParagraph.Range.InsertParagraphAfter();

                    tableParagraph.Range.Collapse(Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd);

                    Microsoft.Office.Interop.Word.Paragraph firstpara = document.Content.Paragraphs.Add(ref objMissing_);

                    firstpara.Range.set_Style(ref styleHeading1);
                    firstpara.Range.Text = "گام سوم : وزن دهی به ماتریس نرمال شده";
                    firstpara.Range.InsertParagraphAfter();

                    tableParagraph = document.Paragraphs.Add(ref objMissing_);
                    tableParagraph.Range.Text = "...";

                    // The weighted table has the same x+1 by y+1 shape as the normalized table.
                    firstTable = document.Tables.Add(tableParagraph.Range, x+1, y+1, ref objMissing_, ref objMissing_);

                    firstTable.Borders.Enable = 1;

                    firstTable.Cell(1, 1).Range.Text = "ماتریس وزین";
                    firstTable.Cell(1, 1).Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    firstTable.Cell(1, 1).Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorBrightGreen;


                     // The index is reset because weighted_values is laid out the same way as normalized_values.
                     countarray = 0;
               
                    for (int satrcount = 9; satrcount <= y + 8; satrcount++)
                    {
                        TextBox tbsatr = this.Controls.Find("tbsatr" + satrcount, true).FirstOrDefault() as TextBox;
                        Microsoft.Office.Interop.Word.Cell cell = firstTable.Cell(1, satrcount - 7);
                        cell.Range.Text = tbsatr.Text;
                        cell.Range.Font.Bold = 1;
                        cell.Range.Font.Name = "verdana";
                        cell.Range.Font.Size = 10;
                        cell.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                        cell.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;


                        for (int soton = 9; soton <= x+8; soton++)
                        {
                            Microsoft.Office.Interop.Word.Cell cell2 = firstTable.Cell(soton - 7, satrcount - 7);
                            // The cells are read from weighted_values in the same criterion-major
                            // order, one entry per cell.
                            cell2.Range.Text = weighted_values[countarray].ToString();
                            cell2.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                            countarray++;

                        }





                        // The progress value is again the fraction of criteria written, for
                        // example 50 after two of four.
                        progressBar1.Value = ((satrcount - 8) * 100) / y;


                    }

                    // The row labels are repeated so this table can be read on its own.
                    for (int soton = 9; soton <= x+8; soton++)
                    {
                        TextBox tbsoton = this.Controls.Find("tbsoton" + soton, true).FirstOrDefault() as TextBox;
                        Microsoft.Office.Interop.Word.Cell cell2 = firstTable.Cell(soton - 7, 1);
                        cell2.Range.Text = tbsoton.Text;
                        cell2.Range.Font.Bold = 1;
                        cell2.Range.Font.Name = "verdana";
                        cell2.Range.Font.Size = 10;
                        cell2.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                        cell2.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell2.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    }


                    ////////// fourth ///////////
                    tableParagraph.Range.Collapse(Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd);
                    // The fourth section holds the two ideal solutions.
                    tableParagraph.Range.InsertParagraphAfter();

                    tableParagraph.Range.Collapse(Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd);

                    Microsoft.Office.Interop.Word.Paragraph foutrpara = document.Content.Paragraphs.Add(ref objMissing_);

                    foutrpara.Range.set_Style(ref styleHeading1);
                    foutrpara.Range.Text = "گام چهارم : تعيين راه حل ايده\u200Cآل مثبت و ايده\u200Cآل منفي";
                    foutrpara.Range.InsertParagraphAfter();

                    tableParagraph = document.Paragraphs.Add(ref objMissing_);
                    tableParagraph.Range.Text = "...";

                    // The table has exactly 3 rows, for the header, the positive ideal and the
                    // negative ideal, and y+1 columns, one per criterion plus the label column.
                    firstTable = document.Tables.Add(tableParagraph.Range, 3, y+1, ref objMissing_, ref objMissing_);

                    firstTable.Borders.Enable = 1;

                    firstTable.Cell(1, 1).Range.Text = "راه حل بهینه";
                    firstTable.Cell(1, 1).Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    firstTable.Cell(1, 1).Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorBrightGreen;

                    // The "+" and "-" labels in column 1 mark which row holds which ideal.
                    firstTable.Cell(2, 1).Range.Text = "+";
                    firstTable.Cell(2, 1).Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                    firstTable.Cell(2, 1).Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;

                    firstTable.Cell(3, 1).Range.Text = "-";
                    firstTable.Cell(3, 1).Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                    firstTable.Cell(3, 1).Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;

                    // Only the criterion headers are written in this loop, so here the bar
                    // measures headers, not values.
                    for (int satrcount = 9; satrcount <= y+8; satrcount++)
                    {
                        TextBox tbsatr = this.Controls.Find("tbsatr" + satrcount, true).FirstOrDefault() as TextBox;
                        Microsoft.Office.Interop.Word.Cell cell = firstTable.Cell(1, satrcount - 7);
                        cell.Range.Text = tbsatr.Text;
                        cell.Range.Font.Bold = 1;
                        cell.Range.Font.Name = "verdana";
                        cell.Range.Font.Size = 10;
                        cell.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                        cell.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;

                        progressBar1.Value = ((satrcount - 8) * 100) / y;

                    }

                     // positive_ideal and negative_ideal hold one entry per criterion, in criterion order, so they
                     // need at least y entries each.
                     countarray = 0;

                    // Both ideals for one criterion are written in the same pass, to rows 2 and 3
                    // of that criterion's column.
                    for (int satrcount = 9; satrcount <= y+8; satrcount++)
                    {
                    
                        Microsoft.Office.Interop.Word.Cell cello2 = firstTable.Cell(2, satrcount - 7);
                        cello2.Range.Text = positive_ideal[countarray].ToString();
                        cello2.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;

                        Microsoft.Office.Interop.Word.Cell cello = firstTable.Cell(3, satrcount - 7);
                        cello.Range.Text = negative_ideal[countarray].ToString();
                        cello.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        countarray++;
                    }


                    /////// pantam //////////
                    tableParagraph.Range.Collapse(Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd);
                    // The fifth section holds the distances of each alternative to the two ideals.
                    tableParagraph.Range.InsertParagraphAfter();

                    tableParagraph.Range.Collapse(Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd);

                    Microsoft.Office.Interop.Word.Paragraph fivpara = document.Content.Paragraphs.Add(ref objMissing_);

                    fivpara.Range.set_Style(ref styleHeading1);
                    fivpara.Range.Text = "گام پنجم : تعيين اندازه فاصله از راه حل ایده آل مثبت و منفی";
                    fivpara.Range.InsertParagraphAfter();

                    tableParagraph = document.Paragraphs.Add(ref objMissing_);
                    tableParagraph.Range.Text = "...";

                    // This table has alternatives down the rows and the two distances across the
                    // columns, so it has x+1 rows and 3 columns.
                    firstTable = document.Tables.Add(tableParagraph.Range, x+1, 3, ref objMissing_, ref objMissing_);

                    firstTable.Borders.Enable = 1;

                    firstTable.Cell(1, 1).Range.Text = "اندازه فاصله";
                    firstTable.Cell(1, 1).Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    firstTable.Cell(1, 1).Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorBrightGreen;

                    // The "+" and "-" headers sit in row 1 here, where the fourth table put them
                    // in column 1.
                    firstTable.Cell(1, 2).Range.Text = "+";
                    firstTable.Cell(1, 2).Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                    firstTable.Cell(1, 2).Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;

                    firstTable.Cell(1, 3).Range.Text = "-";
                    firstTable.Cell(1, 3).Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                    firstTable.Cell(1, 3).Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;



                    // Progress here runs over alternatives. With x=5 the bar shows 20, 40, 60, 80
                    // and 100.
                    for (int soton = 9; soton <= x+8; soton++)
                    {
                        TextBox tbsoton = this.Controls.Find("tbsoton" + soton, true).FirstOrDefault() as TextBox;
                        Microsoft.Office.Interop.Word.Cell cell2 = firstTable.Cell(soton - 7, 1);
                        cell2.Range.Text = tbsoton.Text;
                        cell2.Range.Font.Bold = 1;
                        cell2.Range.Font.Name = "verdana";
                        cell2.Range.Font.Size = 10;
                        cell2.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                        cell2.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell2.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        progressBar1.Value = ((soton-8) * 100) / x;
                    }


                     // positive_distance and negative_distance hold one entry per alternative, in alternative order, so
                     // they need at least x entries each.
                     countarray = 0;

                    // The positive distance goes to column 2 and the negative distance to column 3
                    // of the alternative's row.
                    for (int soton = 9; soton <= x+8; soton++)
                    {

                        Microsoft.Office.Interop.Word.Cell cell99 = firstTable.Cell(soton - 7, 2);
                        cell99.Range.Text = positive_distance[countarray].ToString();
                        cell99.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;

                        Microsoft.Office.Interop.Word.Cell cell88 = firstTable.Cell(soton - 7, 3);
                        cell88.Range.Text = negative_distance[countarray].ToString();
                        cell88.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;

                        countarray++;
                    }


                    ////////////// Six ///////////////

                    tableParagraph.Range.Collapse(Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd);
                    // The sixth section holds the closeness values and the ranking.
                    tableParagraph.Range.InsertParagraphAfter();

                    tableParagraph.Range.Collapse(Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd);

                    Microsoft.Office.Interop.Word.Paragraph sixpara = document.Content.Paragraphs.Add(ref objMissing_);

                    sixpara.Range.set_Style(ref styleHeading1);
                    sixpara.Range.Text = "گام ششم: محاسبه نزديكي به راه حل ايده\u200Cآل مثبت و منفي همچنین رتبه بندی گزینه ها";
                    sixpara.Range.InsertParagraphAfter();

                    tableParagraph = document.Paragraphs.Add(ref objMissing_);
                    tableParagraph.Range.Text = "...";

                    // The table has x+1 rows and 2 columns: an alternative's label and its
                    // closeness value.
                    firstTable = document.Tables.Add(tableParagraph.Range,  x+1,2, ref objMissing_, ref objMissing_);

                    firstTable.Borders.Enable = 1;

                    firstTable.Cell(1, 1).Range.Text = "نتیجه";
                    firstTable.Cell(1, 1).Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    firstTable.Cell(1, 1).Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorBrightGreen;

                    firstTable.Cell(1, 2).Range.Text = "ضریب نزدیکی";
                    firstTable.Cell(1, 2).Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                    firstTable.Cell(1, 2).Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;


                    // This loop runs over alternatives, despite the variable name. Column 1 is
                    // filled from the tbnnn text boxes, in alternative order.
                    for (int satrcount = 9; satrcount <= x +8; satrcount++)
                    {
                        TextBox tbsatr = this.Controls.Find("tbnnn" + satrcount, true).FirstOrDefault() as TextBox;
                        Microsoft.Office.Interop.Word.Cell cell = firstTable.Cell(satrcount - 7, 1);
                        cell.Range.Text = tbsatr.Text;
                        cell.Range.Font.Bold = 1;
                        cell.Range.Font.Name = "verdana";
                        cell.Range.Font.Size = 10;
                        cell.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                        cell.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;

                        // Progress is divided by x, because this loop counts alternatives.
                        progressBar1.Value = ((satrcount - 8) * 100) / x;

                    }

                     countarray = 0;

                    // Column 2 is copied from the tbnr text boxes exactly as the form shows them,
                    // not from an array.
                    for (int satrcount = 9; satrcount <=x+8; satrcount++)
                    {
                        TextBox tbsatr = this.Controls.Find("tbnr" + satrcount, true).FirstOrDefault() as TextBox;
                        Microsoft.Office.Interop.Word.Cell cell = firstTable.Cell(satrcount - 7, 2);
                        cell.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        cell.Range.Text = tbsatr.Text;
                    }




                    // The bar is hidden before the modal dialog opens, so it does not stay on
                    // screen while the user picks a path.
                    progressBar1.Visible = false;

                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    // FilterIndex counts from 1, so index 1 is the first .docx entry.
                    saveFileDialog1.Filter = @"Your extension here (*.DOCX)|*.docx| *.DOC)|*.doc |All Files (*.*)|*.*";
                    saveFileDialog1.FilterIndex = 1;
                    // Only the OK result saves. Any other result, including closing the dialog,
                    // goes to the else branch.
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        object path;
                        // SaveAs takes its arguments by ref as object, so the path is boxed into
                        // an object variable first.
                        path = saveFileDialog1.FileName;
                        // The second filter saves in the older .doc format; the others in Word's
                        // default format.
                        object fileFormat = saveFileDialog1.FilterIndex == 2 ? Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatDocument : Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatDocumentDefault;
                        // Only the file name and format are supplied. All other SaveAs parameters
                        // are left to Word's defaults through Missing.Value.
                        document.SaveAs(ref path, ref fileFormat, ref objMissing_, ref objMissing_, ref objMissing_, ref objMissing_, ref objMissing_, ref objMissing_, ref objMissing_, ref objMissing_, ref objMissing_, ref objMissing_, ref objMissing_, ref objMissing_, ref objMissing_, ref objMissing_);
                        // The document is closed before Word quits, because it was already saved
                        // under the chosen path.
                        document.Close(ref objMissing_, ref objMissing_, ref objMissing_);
                        document = null;
                        word_app.Quit(ref objMissing_, ref objMissing_, ref objMissing_);
                        word_app = null;

                        // The confirmation is shown after Word has quit, so it appears only once
                        // the file is written and the instance is gone.
                        MessageBox.Show("فایل ورد در محل مورد نظر با موفقیت ذخیره گردید");
                    }
                    else
                    {
                        object doNotSave = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
                        // A cancelled save closes the document with wdDoNotSaveChanges, so Word
                        // shows no prompt and the built report is discarded.
                        document.Close(ref doNotSave, ref objMissing_, ref objMissing_);
                        word_app.Quit(ref doNotSave, ref objMissing_, ref objMissing_);
                    }
                }
                catch
                {
                    // A failed export quits the hidden Word too, discarding the document.
                    object doNotSave = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
                    // The try block's local is out of scope here, so Missing.Value is fetched
                    // again for Quit.
                    object objMissing_ = System.Reflection.Missing.Value;
                    word_app.Quit(ref doNotSave, ref objMissing_, ref objMissing_);
                    // A bare throw rethrows the original exception with its stack trace, after
                    // Word has been told to quit.
                    throw;
                }
            }
        }

        /// <summary>
        /// When disposing is true, the form's components container is disposed first, and then the
        /// base Form releases its own resources. When disposing is false, only the base call runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
