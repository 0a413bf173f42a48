/*
 * Builds a Word report from results the form already holds. For each step it appends a Heading 1
 * paragraph, then a placeholder paragraph, then a table built on that placeholder, then an empty
 * paragraph so the next heading starts below the table. Table contents come from two sources: text
 * read from grid controls, found by name with a numeric suffix starting at 9, and arrays filled by
 * the calculation. Suffix k maps to Word row or column k - 7, because Word cells are 1-based and
 * row and column 1 hold labels. A stored counter gates the export and is raised before Word
 * starts.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using topsis3.Properties;

using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;
namespace topsis3
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Exports every calculation step as Word tables through a hidden Word instance, then asks
        /// where to save. It needs both the matrix build and the calculation to have run first. It
        /// reads the alternative count x and criterion count y, the grid TextBoxes and the arrays
        /// normalized_values, weighted_values, concordance, discordance, boolean_concordance, boolean_discordance and final_dominance.
        /// </summary>
        private void ذخیرهدروردToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The checks run in this order, so a missing matrix is reported before a missing
            // calculation, and both are reported before the counter gate. Each failed check shows
            // a message box, and the method ends without starting Word.
            if (!create_matris)
            {
                MessageBox.Show(" ماتریس ساخته نشده است", "خطا");
            }
            else if (!calculated)
            {
                MessageBox.Show(" محاسبه انجام نشده است", "خطا");
            } else if (Settings.Default.tbs != "EL110" && (Settings.Default.t_int_save > 4))
            {
                // This branch is reached only when the tbs setting differs from the value it is
                // compared with and t_int_save is above 4. Nothing is exported and no count is
                // used.
                MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید", "اعلان");
            }
            else if (Settings.Default.tbs == "EL110" || (Settings.Default.t_int_save <= 4))
            {
                // This condition is the exact complement of the one before it, so the branch runs
                // whenever the earlier checks pass. The counter is raised before Word starts, so a
                // cancelled or failed export still uses one count. A stored 4 passes and becomes
                // 5, and the next attempt is blocked unless tbs matches.
                Settings.Default.t_int_save++;
                // Save writes the increment to the user settings at once, so it is kept even if
                // the export below throws.
                Settings.Default.Save();


                // Word runs without a window, so this method must always close the document and
                // quit Word on the save and cancel paths, and quit it when the export fails.
                // Otherwise a hidden Word process stays open.
                Word.Application winword = new Word.Application();
                try
                {
                    winword.Visible = false;

                    //************************************************************
                    progressBar1.Visible = true;
                    //************************************************************
                    object missing = System.Reflection.Missing.Value;
                    // Missing.Value fills each optional COM parameter, so Word uses its defaults
                    // and creates a blank document from the default template.
                    Word.Document document = winword.Documents.Add(ref missing, ref missing, ref missing, ref missing);
                    Word.Paragraph para1 = document.Content.Paragraphs.Add(ref missing);

                    //**************************************************
                    Word.Paragraph hh = document.Content.Paragraphs.Add(ref missing);
                    object headingstyle1 = "Heading 1";
                    // Every heading is styled with headingstyle1.
                    hh.Range.set_Style(ref headingstyle1);
                    // The text is set after the style is applied, so the heading range carries
                    // Heading 1. InsertParagraphAfter then ends the heading, so the paragraph
                    // added next is a separate one.
                    hh.Range.Text = "گام اول: ایجاد ماتریس تصمیم گیری";
                    hh.Range.InsertParagraphAfter();
                    //**************************************************

                    Word.Paragraph gg = document.Paragraphs.Add(ref missing);
                    // The placeholder text gives gg a non-empty range. Tables.Add below places the
                    // table on that range.
                    gg.Range.Text = "...";

                    // Layout: row 1 holds criterion names, rows 2 to x + 1 hold one alternative
                    // each, row x + 2 holds criterion types and row x + 3 holds weights. Column 1
                    // holds labels, and columns 2 to y + 1 hold one criterion each. For x = 2 and
                    // y = 3 the table is 5 rows by 4 columns.
                    Word.Table matrise = document.Tables.Add(gg.Range, x + 3, y + 1, ref missing, ref missing);
                    matrise.Borders.Enable = 1;
                    // Cell (1, 1) is the corner above the alternative names and left of the
                    // criterion names. In this table it gets text and shading but no alignment.
                    matrise.Cell(1, 1).Range.Text = "ماتریس";
                    matrise.Cell(1, 1).Shading.BackgroundPatternColor = Word.WdColor.wdColorBrightGreen;
                    // i is the criterion's control suffix, from 9 to y + 8, and i - 7 is its Word
                    // column. For y = 3, suffixes 9, 10 and 11 go to columns 2, 3 and 4. Each pass
                    // fills one whole column: header, values, type and weight.
                    for (int i = 9; i <= y + 8; i++)
                    {
                        // Find with true also searches nested containers. If no control has this
                        // name, FirstOrDefault yields null and the as cast keeps it null. Reading
                        // Text then throws, and the catch block below quits Word.
                        TextBox t_atr = this.Controls.Find("tbsatr" + i, true).FirstOrDefault() as TextBox;
                        //*****************************************************************************
                        Word.Cell a_write_atr = matrise.Cell(1, i - 7);

                        a_write_atr.Range.Text = t_atr.Text;
                        // Every label cell in every table gets this same format: bold Verdana 10,
                        // gray shading, centred vertically and horizontally.
                        a_write_atr.Range.Font.Bold = 1;
                        a_write_atr.Range.Font.Name = "verdana";
                        a_write_atr.Range.Font.Size = 10;
                        a_write_atr.Shading.BackgroundPatternColor = Word.WdColor.wdColorGray25;
                        a_write_atr.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        a_write_atr.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;




                        // j is the alternative's suffix and j - 7 is its Word row, so the
                        // alternative with suffix 9 lands on row 2, directly below the header row.
                        for (int j = 9; j <= x + 8; j++)
                        {
                            //************************************************************************
                            TextBox a_matrise = this.Controls.Find("tb" + j + "-" + i, true).FirstOrDefault() as TextBox;

                            //***************************************
                            Word.Cell a_write_matrise = matrise.Cell(j - 7, i - 7);



                            // The decision value is copied exactly as typed in the grid. No number
                            // is parsed or reformatted.
                            a_write_matrise.Range.Text = a_matrise.Text;
                        }


                        // Rows x + 2 and x + 3 sit directly below the last alternative row, x + 1.
                        // Their column-1 labels are written inside the criterion loop with the
                        // same text on each pass.
                        Word.Cell a_write_noe_t = matrise.Cell(x + 2, 1);
                        a_write_noe_t.Range.Text = "نوع شاخص";
                        a_write_noe_t.Shading.BackgroundPatternColor = Word.WdColor.wdColorGray10;
                        a_write_noe_t.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        a_write_noe_t.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;


                        // This label heads the weight row, the last row of the table.
                        Word.Cell a_write_vaz_t = matrise.Cell(x + 3, 1);
                        a_write_vaz_t.Range.Text = "وزن شاخص";
                        a_write_vaz_t.Shading.BackgroundPatternColor = Word.WdColor.wdColorGray10;
                        a_write_vaz_t.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        a_write_vaz_t.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;





                        //************************************************************
                        CheckBox maneii = this.Controls.Find("chk" + (i - 8), true).FirstOrDefault() as CheckBox;


                        // Check box suffixes start at 1, hence i - 8, while the criterion's column
                        // is i - 7. So chk1 belongs to the criterion with control suffix 9, shown
                        // in column 2.
                        Word.Cell a_write_maneii = matrise.Cell(x + 2, i - 7);
                        // A checked box writes the first of the two type labels and an unchecked
                        // box writes the second. Only Checked is read from the box.
                        if (maneii.Checked)
                        {
                            a_write_maneii.Range.Text = "منفی";
                        }
                        else
                        {
                            a_write_maneii.Range.Text = "مثبت";
                        }
                        a_write_maneii.Shading.BackgroundPatternColor = Word.WdColor.wdColorGray10;
                        a_write_maneii.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        a_write_maneii.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;


                        //************************************************************
                        TextBox loding = this.Controls.Find("tbv" + i, true).FirstOrDefault() as TextBox;


                        // The weight comes from the tbv control with the same suffix as the
                        // criterion header and goes in the last row of that criterion's column.
                        Word.Cell a_write_loding = matrise.Cell(x + 3, i - 7);
                        a_write_loding.Range.Text = loding.Text;
                        a_write_loding.Shading.BackgroundPatternColor = Word.WdColor.wdColorGray10;
                        a_write_loding.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        a_write_loding.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        // Integer division gives whole percentages that reach 100 on the last
                        // criterion. For y = 3 the bar shows 33, 66 and 100. The loop body runs
                        // only when y is at least 1, so the division never sees zero.
                        progressBar1.Value = ((((i - 8) * 100) / y));



                    }

                    //**********************************
                    for (int i = 9; i <= x + 8; i++)
                    {
                        //************************
                        TextBox t_atr = this.Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox;
                        // This second pass fills column 1 with alternative names from the tbsoton
                        // controls. Row i - 7 matches the rows the value loop filled for the same
                        // suffix.
                        Word.Cell a_write_atr = matrise.Cell(i - 7, 1);


                        a_write_atr.Range.Text = t_atr.Text;
                        a_write_atr.Range.Font.Bold = 1;
                        a_write_atr.Range.Font.Name = "verdana";
                        a_write_atr.Range.Font.Size = 10;
                        a_write_atr.Shading.BackgroundPatternColor = Word.WdColor.wdColorGray25;
                        a_write_atr.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        a_write_atr.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;

                    }



                    //*************************
                    object collapseEnd = Word.WdCollapseDirection.wdCollapseEnd;
                    // Collapsing to the end and inserting a paragraph after it adds an empty
                    // paragraph after the one holding the table. This keeps the next heading apart
                    // from the table.
                    gg.Range.Collapse(ref collapseEnd);
                    gg.Range.InsertParagraphAfter();
                    //*******************************************************
                    object collapseEnd2 = Word.WdCollapseDirection.wdCollapseEnd;
                    gg.Range.Collapse(ref collapseEnd2);
                    //*******************************************************
                    Word.Paragraph hh1 = document.Content.Paragraphs.Add(ref missing);
                    hh1.Range.set_Style(ref headingstyle1);
                    // The second heading is added at the end of the document with Paragraphs.Add,
                    // after the paragraph inserted above.
                    hh1.Range.Text = "گام دوم : نرمالسازی یا بی مقیاس کردن ماتریس";
                    hh1.Range.InsertParagraphAfter();
                    Word.Paragraph hh2 = document.Paragraphs.Add(ref missing);
                    hh2.Range.Text = "...";

                    // The normalised table has x + 1 rows and y + 1 columns. It has no type or
                    // weight rows, only names and values.
                    Word.Table matrise2 = document.Tables.Add(hh2.Range, x + 1, y + 1, ref missing, ref missing);
                    matrise2.Borders.Enable = 1;

                    matrise2.Cell(1, 1).Range.Text = "ماتریس بی مقیاس";
                    matrise2.Cell(1, 1).Shading.BackgroundPatternColor = Word.WdColor.wdColorBrightGreen;

                    // bb walks normalized_values as one flat list. It is reset before each flattened array is
                    // read.
                    int bb = 0;

                    // Headers are read from the grid again because the arrays hold only values.
                    // Each pass fills one criterion column, as in the first table.
                    for (int i = 9; i <= y + 8; i++)
                    {
                        TextBox t_atr = this.Controls.Find("tbsatr" + i, true).FirstOrDefault() as TextBox;
                        //*****************************************************************************
                        Word.Cell a_write_atr = matrise2.Cell(1, i - 7);

                        a_write_atr.Range.Text = t_atr.Text;
                        a_write_atr.Range.Font.Bold = 1;
                        a_write_atr.Range.Font.Name = "verdana";
                        a_write_atr.Range.Font.Size = 10;
                        a_write_atr.Shading.BackgroundPatternColor = Word.WdColor.wdColorGray25;
                        a_write_atr.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        a_write_atr.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;




                        // bb grows in the inner alternative loop, so normalized_values is read column by column,
                        // one criterion at a time. For x = 2 and y = 3, entries 0 and 1 fill criterion
                        // 1, entries 2 and 3 fill criterion 2, and so on. normalized_values must hold at least x
                        // * y values in that order.
                        for (int j = 9; j <= x + 8; j++)
                        {

                            Word.Cell a_write_matrise = matrise2.Cell(j - 7, i - 7);

                            // If normalized_values has fewer than x * y entries, this read fails
                            // once bb passes its end. The catch block then quits Word and
                            // rethrows.
                            a_write_matrise.Range.Text = normalized_values[bb].ToString();
                            a_write_matrise.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                            // bb advances once per cell, so it ends each criterion at a multiple
                            // of x. With x = 2, bb is 2 after criterion 1 and 4 after criterion 2.
                            bb++;
                        }
                        // The bar restarts from a low value for this table and again climbs to 100
                        // on its last criterion.
                        progressBar1.Value = ((((i - 8) * 100) / y));
                    }

                    for (int i = 9; i <= x + 8; i++)
                    {
                        // Alternative names are read again from the same tbsoton controls, so
                        // every table shows the same row labels.
                        TextBox t_atr = this.Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox;
                        Word.Cell a_write_atr = matrise2.Cell(i - 7, 1);


                        a_write_atr.Range.Text = t_atr.Text;
                        a_write_atr.Range.Font.Bold = 1;
                        a_write_atr.Range.Font.Name = "verdana";
                        a_write_atr.Range.Font.Size = 10;
                        a_write_atr.Shading.BackgroundPatternColor = Word.WdColor.wdColorGray25;
                        a_write_atr.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        a_write_atr.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;

                    }



                    //********
                    object collapseEnd3 = Word.WdCollapseDirection.wdCollapseEnd;
                    hh2.Range.Collapse(ref collapseEnd3);
                    // As after the first table, an empty paragraph separates this table from the
                    // next heading.
                    hh2.Range.InsertParagraphAfter();
                    //*******************************************************
                    object collapseEnd4 = Word.WdCollapseDirection.wdCollapseEnd;
                    hh2.Range.Collapse(ref collapseEnd4);
                    //********************************************************
                    Word.Paragraph hh3 = document.Content.Paragraphs.Add(ref missing);
                    hh3.Range.set_Style(ref headingstyle1);
                    hh3.Range.Text = "گام سوم : وزن دهی به ماتریس نرمال شده";
                    hh3.Range.InsertParagraphAfter();
                    Word.Paragraph hh4 = document.Paragraphs.Add(ref missing);
                    hh4.Range.Text = "...";

                    // The weighted table has the same x + 1 by y + 1 shape as the normalised one.
                    // Each weighted value lands in the cell where its normalised value sat in the
                    // previous table.
                    Word.Table matrise3 = document.Tables.Add(hh4.Range, x + 1, y + 1, ref missing, ref missing);
                    matrise3.Borders.Enable = 1;
                    //*******************************************
                    matrise3.Cell(1, 1).Range.Text = "ماتریس وزین";
                    // This table and the later ones centre the corner label. The first two tables
                    // leave its alignment unchanged.
                    matrise3.Cell(1, 1).Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    //******************************************
                    matrise3.Cell(1, 1).Shading.BackgroundPatternColor = Word.WdColor.wdColorBrightGreen;

                    // The reset is needed because bb ended at x * y after the normalised table.
                    // weighted_values uses the same column-by-column layout.
                    bb = 0;

                    for (int i = 9; i <= y + 8; i++)
                    {
                        TextBox t_atr = this.Controls.Find("tbsatr" + i, true).FirstOrDefault() as TextBox;
                        //*****************************************************************************
                        Word.Cell a_write_atr = matrise3.Cell(1, i - 7);

                        a_write_atr.Range.Text = t_atr.Text;
                        a_write_atr.Range.Font.Bold = 1;
                        a_write_atr.Range.Font.Name = "verdana";
                        a_write_atr.Range.Font.Size = 10;
                        a_write_atr.Shading.BackgroundPatternColor = Word.WdColor.wdColorGray25;
                        a_write_atr.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        a_write_atr.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;




                        // The inner loop walks alternatives, so weighted_values is read in the
                        // same criterion-major order as normalized_values.
                        for (int j = 9; j <= x + 8; j++)
                        {
                            //**************************************************

                            Word.Cell a_write_matrise = matrise3.Cell(j - 7, i - 7);

                            //**************************************************
                            a_write_matrise.Range.Text = weighted_values[bb].ToString();
                            a_write_matrise.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                            bb++;
                        }
                        progressBar1.Value = ((((i - 8) * 100) / y));
                    }
                    for (int i = 9; i <= x + 8; i++)
                    {
                        // Row labels for the weighted table, filled after the values as in the two
                        // tables before it.
                        TextBox t_atr = this.Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox;
                        Word.Cell a_write_atr = matrise3.Cell(i - 7, 1);


                        a_write_atr.Range.Text = t_atr.Text;
                        a_write_atr.Range.Font.Bold = 1;
                        a_write_atr.Range.Font.Name = "verdana";
                        a_write_atr.Range.Font.Size = 10;
                        a_write_atr.Shading.BackgroundPatternColor = Word.WdColor.wdColorGray25;
                        a_write_atr.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        a_write_atr.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;

                    }



                    //*********
                    object collapseEnd5 = Word.WdCollapseDirection.wdCollapseEnd;
                    hh4.Range.Collapse(ref collapseEnd5);
                    // Separator paragraph before the fourth heading.
                    hh4.Range.InsertParagraphAfter();
                    //*******************************************************
                    object collapseEnd6 = Word.WdCollapseDirection.wdCollapseEnd;
                    hh4.Range.Collapse(ref collapseEnd6);

                    //********
                    Word.Paragraph hh5 = document.Content.Paragraphs.Add(ref missing);
                    hh5.Range.set_Style(ref headingstyle1);
                    hh5.Range.Text = "گام چهارم : تشکیل مجموعه هماهنگی";
                    hh5.Range.InsertParagraphAfter();
                    Word.Paragraph hh6 = document.Paragraphs.Add(ref missing);
                    hh6.Range.Text = "...";
                    //**********************************
                    Word.Table matrise4 = document.Tables.Add(hh6.Range, x + 1, x + 1, ref missing, ref missing);
                    matrise4.Borders.Enable = 1;



                    matrise4.Cell(1, 1).Range.Text = "ماتریس هماهنگی";
                    matrise4.Cell(1, 1).Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    //************************************************



                    matrise4.Cell(1, 1).Shading.BackgroundPatternColor = Word.WdColor.wdColorBrightGreen;
                    //********************************************************
                    for (int i = 9; i <= x + 8; i++)
                    {
                        // Row labels: suffix i goes to row i - 7 in column 1.
                        TextBox t_atr = this.Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox;
                        Word.Cell a_write_atr = matrise4.Cell(i - 7, 1);


                        a_write_atr.Range.Text = t_atr.Text;
                        a_write_atr.Range.Font.Bold = 1;
                        a_write_atr.Range.Font.Name = "verdana";
                        a_write_atr.Range.Font.Size = 10;
                        a_write_atr.Shading.BackgroundPatternColor = Word.WdColor.wdColorGray25;
                        a_write_atr.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        a_write_atr.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        // Progress is measured against x here because these loops run over
                        // alternatives, not criteria.
                        progressBar1.Value = ((((i - 8) * 100) / x));
                    }
                    for (int i = 9; i <= x + 8; i++)
                    {
                        TextBox t_atr = this.Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox;
                        // Column labels reuse the same tbsoton names, placed in row 1 at column i
                        // - 7, so rows and columns are labelled in the same order.
                        Word.Cell a_write_atr = matrise4.Cell(1, i - 7);


                        a_write_atr.Range.Text = t_atr.Text;
                        a_write_atr.Range.Font.Bold = 1;
                        a_write_atr.Range.Font.Name = "verdana";
                        a_write_atr.Range.Font.Size = 10;
                        a_write_atr.Shading.BackgroundPatternColor = Word.WdColor.wdColorGray25;
                        a_write_atr.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        a_write_atr.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        progressBar1.Value = ((((i - 8) * 100) / x));
                    }

                    //************************


                    for (int i = 9; i <= x + 8; i++)
                    {
                        // i is the row alternative and j the column alternative. Cell (i - 7, j -
                        // 7) shows the array value at [i - 9, j - 9] for that ordered pair.
                        for (int j = 9; j <= x + 8; j++)
                        {
                            //***********
                            Word.Cell a_write_matrise = matrise4.Cell(i - 7, j - 7);
                            //************    
                            if (i == j)
                            {
                                // An alternative is not compared with itself, so the diagonal
                                // shows a dash and the array's diagonal is never read.
                                a_write_matrise.Range.Text = "-";
                            }
                            else
                            {
                                // Control indices start at 9 and the array indices start at 0, hence i
                                // - 9. concordance must be at least x by x.
                                a_write_matrise.Range.Text = concordance[i - 9, j - 9].ToString();
                            }

                            a_write_matrise.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        }
                    }

                    //********
                    object collapseEnd7 = Word.WdCollapseDirection.wdCollapseEnd;
                    hh6.Range.Collapse(ref collapseEnd7);
                    // Separator paragraph before the fifth heading.
                    hh6.Range.InsertParagraphAfter();
                    //*******************************************************
                    object collapseEnd8 = Word.WdCollapseDirection.wdCollapseEnd;
                    hh6.Range.Collapse(ref collapseEnd8);
                    //**************************************
                    Word.Paragraph hh7 = document.Content.Paragraphs.Add(ref missing);
                    hh7.Range.set_Style(ref headingstyle1);
                    hh7.Range.Text = "گام پنجم : تشکیل مجموعه ناهماهنگی";
                    hh7.Range.InsertParagraphAfter();
                    Word.Paragraph hh8 = document.Paragraphs.Add(ref missing);
                    hh8.Range.Text = "...";

                    // The disagreement table uses the same square layout as the agreement table
                    // above; only the source array differs.
                    Word.Table matrise5 = document.Tables.Add(hh8.Range, x + 1, x + 1, ref missing, ref missing);
                    matrise5.Borders.Enable = 1;



                    matrise5.Cell(1, 1).Range.Text = "ماتریس ناهماهنگی";
                    matrise5.Cell(1, 1).Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    //************************************************



                    matrise5.Cell(1, 1).Shading.BackgroundPatternColor = Word.WdColor.wdColorBrightGreen;
                    //****************************************************
                    for (int i = 9; i <= x + 8; i++)
                    {
                        // Row labels for the disagreement table, from the same tbsoton controls.
                        TextBox t_atr = this.Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox;
                        Word.Cell a_write_atr = matrise5.Cell(i - 7, 1);


                        a_write_atr.Range.Text = t_atr.Text;
                        a_write_atr.Range.Font.Bold = 1;
                        a_write_atr.Range.Font.Name = "verdana";
                        a_write_atr.Range.Font.Size = 10;
                        a_write_atr.Shading.BackgroundPatternColor = Word.WdColor.wdColorGray25;
                        a_write_atr.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        a_write_atr.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        progressBar1.Value = ((((i - 8) * 100) / x));
                    }

                    //*************************************************
                    for (int i = 9; i <= x + 8; i++)
                    {
                        // Column labels, placed in row 1 so the table reads the same way across as
                        // down.
                        TextBox t_atr = this.Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox;
                        Word.Cell a_write_atr = matrise5.Cell(1, i - 7);


                        a_write_atr.Range.Text = t_atr.Text;
                        a_write_atr.Range.Font.Bold = 1;
                        a_write_atr.Range.Font.Name = "verdana";
                        a_write_atr.Range.Font.Size = 10;
                        a_write_atr.Shading.BackgroundPatternColor = Word.WdColor.wdColorGray25;
                        a_write_atr.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        a_write_atr.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        progressBar1.Value = ((((i - 8) * 100) / x));
                    }

                    //**********************
                    for (int i = 9; i <= x + 8; i++)
                    {
                        // Fills row by row; for x = 3 this writes 6 values and 3 dashes.
                        for (int j = 9; j <= x + 8; j++)
                        {
                            //********
                            Word.Cell a_write_matrise = matrise5.Cell(i - 7, j - 7);


                            if (i == j)
                            {
                                a_write_matrise.Range.Text = "-";
                            }
                            else
                            {
                                // Same layout as the agreement table: the diagonal is skipped and discordance
                                // must be at least x by x.
                                a_write_matrise.Range.Text = discordance[i - 9, j - 9].ToString();

                            }

                            a_write_matrise.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        }
                    }

                    //********
                    object collapseEnd9 = Word.WdCollapseDirection.wdCollapseEnd;
                    hh8.Range.Collapse(ref collapseEnd9);
                    // Separator paragraph before the sixth heading.
                    hh8.Range.InsertParagraphAfter();
                    //*******************************************************
                    object collapseEnd10 = Word.WdCollapseDirection.wdCollapseEnd;
                    hh8.Range.Collapse(ref collapseEnd10);
                    //*************************************
                    Word.Paragraph hh9 = document.Content.Paragraphs.Add(ref missing);
                    hh9.Range.set_Style(ref headingstyle1);
                    hh9.Range.Text = "گام ششم : تشکیل ماتریس بولینی هماهنگی";
                    hh9.Range.InsertParagraphAfter();
                    Word.Paragraph hh10 = document.Paragraphs.Add(ref missing);
                    hh10.Range.Text = "...";

                    // The boolean agreement table again has x + 1 rows and x + 1 columns, with
                    // alternative names on both axes.
                    Word.Table matrise6 = document.Tables.Add(hh10.Range, x + 1, x + 1, ref missing, ref missing);
                    matrise6.Borders.Enable = 1;



                    matrise6.Cell(1, 1).Range.Text = "ماتریس بولینی هماهنگی";
                    matrise6.Cell(1, 1).Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    //************************************************



                    matrise6.Cell(1, 1).Shading.BackgroundPatternColor = Word.WdColor.wdColorBrightGreen;
                    //**************************************
                    for (int i = 9; i <= x + 8; i++)
                    {
                        // Row labels for the boolean agreement table.
                        TextBox t_atr = this.Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox;
                        Word.Cell a_write_atr = matrise6.Cell(i - 7, 1);


                        a_write_atr.Range.Text = t_atr.Text;
                        a_write_atr.Range.Font.Bold = 1;
                        a_write_atr.Range.Font.Name = "verdana";
                        a_write_atr.Range.Font.Size = 10;
                        a_write_atr.Shading.BackgroundPatternColor = Word.WdColor.wdColorGray25;
                        a_write_atr.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        a_write_atr.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        progressBar1.Value = ((((i - 8) * 100) / x));
                    }
                    for (int i = 9; i <= x + 8; i++)
                    {
                        // Column labels for the boolean agreement table.
                        TextBox t_atr = this.Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox;
                        Word.Cell a_write_atr = matrise6.Cell(1, i - 7);


                        a_write_atr.Range.Text = t_atr.Text;
                        a_write_atr.Range.Font.Bold = 1;
                        a_write_atr.Range.Font.Name = "verdana";
                        a_write_atr.Range.Font.Size = 10;
                        a_write_atr.Shading.BackgroundPatternColor = Word.WdColor.wdColorGray25;
                        a_write_atr.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        a_write_atr.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        progressBar1.Value = ((((i - 8) * 100) / x));
                    }
                    //************************


                    for (int i = 9; i <= x + 8; i++)
                    {
                        for (int j = 9; j <= x + 8; j++)
                        {
                            Word.Cell a_write_matrise = matrise6.Cell(i - 7, j - 7);

                            // The diagonal gets a dash here too, so the array's diagonal entries
                            // never appear in the report.
                            if (i == j)
                            {
                                a_write_matrise.Range.Text = "-";
                            }
                            else
                            {
                                // This is the boolean agreement matrix. boolean_concordance uses the same 0-based x
                                // by x indexing with the diagonal unused.
                                a_write_matrise.Range.Text = boolean_concordance[i - 9, j - 9].ToString();
                            }
                            a_write_matrise.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        }
                    }


                    //********
                    object collapseEnd11 = Word.WdCollapseDirection.wdCollapseEnd;
                    hh10.Range.Collapse(ref collapseEnd11);
                    // Separator paragraph before the seventh heading.
                    hh10.Range.InsertParagraphAfter();
                    //*******************************************************
                    object collapseEnd12 = Word.WdCollapseDirection.wdCollapseEnd;
                    hh10.Range.Collapse(ref collapseEnd12);
                    //*****************************************
                    Word.Paragraph hh11 = document.Content.Paragraphs.Add(ref missing);
                    hh11.Range.set_Style(ref headingstyle1);
                    hh11.Range.Text = "گام هفتم : تشکیل ماتریس بولینی ناهماهنگی";
                    hh11.Range.InsertParagraphAfter();
                    Word.Paragraph hh12 = document.Paragraphs.Add(ref missing);
                    hh12.Range.Text = "...";

                    // The boolean disagreement table follows the same square layout.
                    Word.Table matrise7 = document.Tables.Add(hh12.Range, x + 1, x + 1, ref missing, ref missing);
                    matrise7.Borders.Enable = 1;



                    matrise7.Cell(1, 1).Range.Text = "ماتریس بولینی ناهماهنگی";
                    matrise7.Cell(1, 1).Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    //************************************************



                    matrise7.Cell(1, 1).Shading.BackgroundPatternColor = Word.WdColor.wdColorBrightGreen;
                    //**************************************
                    for (int i = 9; i <= x + 8; i++)
                    {
                        // Row labels for the boolean disagreement table.
                        TextBox t_atr = this.Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox;
                        Word.Cell a_write_atr = matrise7.Cell(i - 7, 1);


                        a_write_atr.Range.Text = t_atr.Text;
                        a_write_atr.Range.Font.Bold = 1;
                        a_write_atr.Range.Font.Name = "verdana";
                        a_write_atr.Range.Font.Size = 10;
                        a_write_atr.Shading.BackgroundPatternColor = Word.WdColor.wdColorGray25;
                        a_write_atr.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        a_write_atr.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        progressBar1.Value = ((((i - 8) * 100) / x));
                    }
                    for (int i = 9; i <= x + 8; i++)
                    {
                        // Column labels for the boolean disagreement table.
                        TextBox t_atr = this.Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox;
                        Word.Cell a_write_atr = matrise7.Cell(1, i - 7);


                        a_write_atr.Range.Text = t_atr.Text;
                        a_write_atr.Range.Font.Bold = 1;
                        a_write_atr.Range.Font.Name = "verdana";
                        a_write_atr.Range.Font.Size = 10;
                        a_write_atr.Shading.BackgroundPatternColor = Word.WdColor.wdColorGray25;
                        a_write_atr.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        a_write_atr.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        progressBar1.Value = ((((i - 8) * 100) / x));
                    }
                    //************************


                    for (int i = 9; i <= x + 8; i++)
                    {
                        for (int j = 9; j <= x + 8; j++)
                        {
                            Word.Cell a_write_matrise = matrise7.Cell(i - 7, j - 7);
                            // Off-diagonal cells are written in the same order as the boolean
                            // agreement table, so the same cell in both tables refers to the same
                            // pair.
                            if (i == j)
                            {
                                a_write_matrise.Range.Text = "-";
                            }
                            else
                            {
                                // This is the boolean disagreement matrix. boolean_discordance has the same layout.
                                a_write_matrise.Range.Text = boolean_discordance[i - 9, j - 9].ToString();
                            }
                            a_write_matrise.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        }
                    }

                    //****************
                    object collapseEnd13 = Word.WdCollapseDirection.wdCollapseEnd;
                    hh12.Range.Collapse(ref collapseEnd13);
                    // Separator paragraph before the eighth heading.
                    hh12.Range.InsertParagraphAfter();
                    //*******************************************************
                    object collapseEnd14 = Word.WdCollapseDirection.wdCollapseEnd;
                    hh12.Range.Collapse(ref collapseEnd14);
                    //**********************************
                    Word.Paragraph hh13 = document.Content.Paragraphs.Add(ref missing);
                    hh13.Range.set_Style(ref headingstyle1);
                    hh13.Range.Text = "گام هشتم : تشکیل ماتریس چیرگی نهایی";
                    hh13.Range.InsertParagraphAfter();
                    Word.Paragraph hh14 = document.Paragraphs.Add(ref missing);
                    hh14.Range.Text = "...";

                    // The final dominance table has the same square layout and pair ordering as
                    // the four tables before it.
                    Word.Table matrix8 = document.Tables.Add(hh14.Range, x + 1, x + 1, ref missing, ref missing);
                    matrix8.Borders.Enable = 1;



                    matrix8.Cell(1, 1).Range.Text = "ماتریس چیرگی";
                    matrix8.Cell(1, 1).Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    //************************************************



                    matrix8.Cell(1, 1).Shading.BackgroundPatternColor = Word.WdColor.wdColorBrightGreen;
                    //**********************
                    for (int i = 9; i <= x + 8; i++)
                    {
                        // Row labels for the dominance table.
                        TextBox t_atr = this.Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox;
                        Word.Cell a_write_atr = matrix8.Cell(i - 7, 1);


                        a_write_atr.Range.Text = t_atr.Text;
                        a_write_atr.Range.Font.Bold = 1;
                        a_write_atr.Range.Font.Name = "verdana";
                        a_write_atr.Range.Font.Size = 10;
                        a_write_atr.Shading.BackgroundPatternColor = Word.WdColor.wdColorGray25;
                        a_write_atr.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        a_write_atr.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        progressBar1.Value = ((((i - 8) * 100) / x));
                    }
                    for (int i = 9; i <= x + 8; i++)
                    {
                        // Column labels for the dominance table.
                        TextBox t_atr = this.Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox;
                        Word.Cell a_write_atr = matrix8.Cell(1, i - 7);


                        a_write_atr.Range.Text = t_atr.Text;
                        a_write_atr.Range.Font.Bold = 1;
                        a_write_atr.Range.Font.Name = "verdana";
                        a_write_atr.Range.Font.Size = 10;
                        a_write_atr.Shading.BackgroundPatternColor = Word.WdColor.wdColorGray25;
                        a_write_atr.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        a_write_atr.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        progressBar1.Value = ((((i - 8) * 100) / x));
                    }

                    //************************


                    for (int i = 9; i <= x + 8; i++)
                    {
                        for (int j = 9; j <= x + 8; j++)
                        {
                            //********
                            Word.Cell a_write_matrise = matrix8.Cell(i - 7, j - 7);

                            //************
                            if (i == j)
                            {
                                a_write_matrise.Range.Text = "-";
                            }
                            else
                            {
                                // This is the final dominance matrix. final_dominance has the same layout with
                                // the diagonal unused.
                                a_write_matrise.Range.Text = final_dominance[i - 9, j - 9].ToString();
                            }

                            a_write_matrise.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        }
                    }

                    //********
                    object collapseEnd15 = Word.WdCollapseDirection.wdCollapseEnd;
                    hh14.Range.Collapse(ref collapseEnd15);
                    // Separator paragraph before the last heading.
                    hh14.Range.InsertParagraphAfter();
                    //*******************************************************
                    object collapseEnd16 = Word.WdCollapseDirection.wdCollapseEnd;
                    hh14.Range.Collapse(ref collapseEnd16);
                    //********************************
                    Word.Paragraph hh15 = document.Content.Paragraphs.Add(ref missing);
                    hh15.Range.set_Style(ref headingstyle1);
                    hh15.Range.Text = "گام آخر: محاسبه تعداد چیرگی";
                    hh15.Range.InsertParagraphAfter();
                    Word.Paragraph hh16 = document.Paragraphs.Add(ref missing);
                    hh16.Range.Text = "...";

                    // The last table has x + 1 rows and only two columns: a label and a dominance
                    // count for each alternative.
                    Word.Table matriser9 = document.Tables.Add(hh16.Range, x + 1, 2, ref missing, ref missing);
                    matriser9.Borders.Enable = 1;



                    // The corner cell of this table is shaded green like every other corner. Its
                    // neighbour in row 1 is the only header cell of the count column.
                    matriser9.Cell(1, 1).Range.Text = "نتیجه";
                    matriser9.Cell(1, 1).Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    //************************************************



                    matriser9.Cell(1, 1).Shading.BackgroundPatternColor = Word.WdColor.wdColorBrightGreen;

                    matriser9.Cell(1, 2).Range.Text = "تعداد چیرگی";
                    // The count column's header gets the same gray as the label cells but no font
                    // change.
                    matriser9.Cell(1, 2).Shading.BackgroundPatternColor = Word.WdColor.wdColorGray25;
                
                    matriser9.Cell(1, 2).Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;


                    for (int i = 9; i <= x + 8; i++)
                    {
                        // The labels come from the tbnnn controls, not from tbsoton. So this
                        // column shows whatever those controls hold, not the names used in the
                        // earlier tables.
                        TextBox t_atr = this.Controls.Find("tbnnn" + i, true).FirstOrDefault() as TextBox;
                        Word.Cell a_write_atr = matriser9.Cell(i - 7, 1);


                        a_write_atr.Range.Text = t_atr.Text;
                        a_write_atr.Range.Font.Bold = 1;
                        a_write_atr.Range.Font.Name = "verdana";
                        a_write_atr.Range.Font.Size = 10;
                        a_write_atr.Shading.BackgroundPatternColor = Word.WdColor.wdColorGray25;
                        a_write_atr.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        a_write_atr.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        progressBar1.Value = ((((i - 8) * 100) / x));

                    }
                

                    //************************
                    bb = 0;
                    for (int i = 9; i <= x + 8; i++)
                    {
                        // The count is copied as text from the tbnr control with the same suffix.
                        // Row i - 7 pairs each tbnnn label with its tbnr value.
                        TextBox t_atr = this.Controls.Find("tbnr" + i, true).FirstOrDefault() as TextBox;

                        Word.Cell a_write_atr = matriser9.Cell(i - 7, 2);

                        a_write_atr.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        a_write_atr.Range.Text = t_atr.Text;

                    }
                    // The bar is hidden once every table is written, before the save dialog opens.
                    progressBar1.Visible = false;
                    //*************************************
                    SaveFileDialog saveFile = new SaveFileDialog();
                    // Personal is the current user's Documents folder.
                    saveFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    // The filter string holds three description and pattern pairs separated by |.
                    // FilterIndex 1 is the .docx entry, 2 the .doc entry and 3 all files.
                    saveFile.Filter = "Your extension here (*.DOCX)|*.docx| *.DOC)|*.doc |All Files (*.*)|*.*";
                    saveFile.FilterIndex = 1;
                    // Any result other than OK, including closing the dialog, takes the discard
                    // path below.
                    if (saveFile.ShowDialog() == DialogResult.OK)
                    {
                        // SaveAs takes its arguments by ref as object, so the path is boxed into
                        // an object first.
                        Object filename = saveFile.FileName;
                        // The second filter saves in the older .doc format; the others in Word's
                        // default format.
                        object fileFormat = saveFile.FilterIndex == 2 ? Word.WdSaveFormat.wdFormatDocument : Word.WdSaveFormat.wdFormatDocumentDefault;
                        // Only the file name and format are passed. The remaining SaveAs
                        // parameters are optional and keep Word's defaults.
                        document.SaveAs(ref filename, ref fileFormat);
                        // The document was just saved, so closing it with default options loses
                        // nothing.
                        document.Close(ref missing, ref missing, ref missing);
                        document = null;
                        // Quitting after Close ends the hidden Word process. The success message
                        // is shown only after Word has quit.
                        winword.Quit(ref missing, ref missing, ref missing);
                        winword = null;
                        MessageBox.Show("فایل ورد در محل مورد نظر با موفقیت ذخیره گردید");
                    }
                    else
                    {
                        // On cancel, the document is closed without saving. Quit gets the same
                        // option, so Word does not ask about unsaved changes.
                        object doNotSave = Word.WdSaveOptions.wdDoNotSaveChanges;
                        document.Close(ref doNotSave, ref missing, ref missing);
                        document = null;
                        winword.Quit(ref doNotSave, ref missing, ref missing);
                        winword = null;
                    }
                }
                catch
                {
                    // A failed export quits the hidden Word too, discarding the document.
                    object doNotSave = Word.WdSaveOptions.wdDoNotSaveChanges;
                    // missing is declared again because the variable in the try block is not in
                    // scope here.
                    object missing = System.Reflection.Missing.Value;
                    // Only Quit is called here. With wdDoNotSaveChanges, Word closes any open
                    // document without saving it.
                    winword.Quit(ref doNotSave, ref missing, ref missing);
                    // A throw with no operand rethrows the same exception with its stack trace, so
                    // the caller still sees the failure after Word has quit.
                    throw;
                }

            }

        }
    }
}
