/*
 * Builds a paged PDF report with the ClassePDFplus creator and sends the browser to it. Callers
 * fill the caption lists and lineObject, call StartReport to pick a temporary file and open the
 * first page, then pass rows to PrintReportRow and the group and footer methods, and finish with
 * PrintPageFooter and EndReport. Layout runs top-down: CurrentY starts one line below PageHt and
 * each printed row or line lowers it; when a body row leaves it at or under three line heights,
 * the page footer is written, the page ended and a new page opened with its headers.
 */
using System;
using System.IO;
using System.Collections;
using System.Web;
using System.Drawing;
using System.Collections.Generic;
namespace TelreTor
{
    public class clsReportPDF
    {
        /// <summary>
        /// CollPageHeader and CollColumnHeader are read without null checks whenever a page opens,
        /// so they must be set before StartReport; the group, footer and page footer lists may stay
        /// null.
        /// </summary>
        public List<clsPDFCaption> CollColumnHeader;
        public List<clsPDFCaption> CollPageHeader;
        public List<clsPDFCaption> CollPageFooter;

        public List<List<clsPDFCaption>> CollGrpHeader;
        public List<clsPDFCaption> CollGrpFooter;
        public List<clsPDFCaption> CollSubGrpHeader;
        public List<clsPDFCaption> CollFooter;

        public ArrayList CollHeader;
        /// <summary>
        /// Template for the horizontal rules around column headers and footers; DrawLine reads only
        /// its LineLeft and LineWidth.
        /// </summary>
        public clsPDFCaption lineObject;

        private double PageHt = 0;
        private double PageWid = 0;

        private double TopMargin = 0;
        private double LeftMargin = 0;
        private Bitmap imgBit;
        private Image img;

        public bool isLine = false;

        /// <summary>
        /// Vertical step per text line in the creator's millimeter scale; CurrentY holds the
        /// position of the next row and decreases down the page.
        /// </summary>
        private double LineHt;
        private double CurrentY;
        private String strFile;
        private ClassePDFplus.clsPDFCreator clPDF;
        private Graphics gp;
        private string redirectto;


        public clsReportPDF()
        {
            LineHt = 0.4;
            CurrentY = TopMargin;

            clPDF = new ClassePDFplus.clsPDFCreator();
            // The 10x10 bitmap only supplies a Graphics in millimeter units so CheckAlign can
            // measure text widths.
            imgBit = new Bitmap(10, 10);
            img = Image.FromHbitmap(imgBit.GetHbitmap());
            gp = Graphics.FromImage(img);
            gp.PageUnit = GraphicsUnit.Millimeter;
        }
        public void StartReport()
        {
            HttpContext mHttp = System.Web.HttpContext.Current;

            String F1 = mHttp.Server.MapPath("~");
            String FN;
            int i = 0;
            // A new GUID makes each report file name unique; the counter loop only steps past an
            // existing file, e.g. tmp<guid>0.pdf becomes tmp<guid>1.pdf. redirectto keeps the same
            // name as an app-relative URL for EndReport.
            string stem = "\\tmp\\tmp" + Guid.NewGuid().ToString("N");

            FN = F1 + stem + i + ".pdf";

            redirectto = "~" + stem + i + ".pdf";

            while (File.Exists(FN))
            {
                i++;
                FN = F1 + stem + i + ".pdf";
                redirectto = "~" + stem + i + ".pdf";
            }

            strFile = FN;

            // A fresh creator replaces the one from the constructor, so each StartReport begins a
            // new document.
            clPDF = new ClassePDFplus.clsPDFCreator();
            clPDF.ScaleMode = ClassePDFplus.clsPDFCreator.pdfScaleMode.pdfScaleMillimeter;
            SetPaperSize();

            // Start from the top: with PageHt 27.5 and LineHt 0.4 the first row sits at 27.1.
            CurrentY = PageHt - LineHt;
            clPDF.Margin = 0;
            clPDF.EncodeASCII85 = false;
            clPDF.InitPDFFile(strFile);
            // Load needed fonts
            clPDF.LoadFont("FontArial", "Arial", ClassePDFplus.clsPDFCreator.pdfFontStyle.pdfNormal);
            clPDF.LoadFont("FontArialBold", "Arial", ClassePDFplus.clsPDFCreator.pdfFontStyle.pdfBold);
            clPDF.LoadFont("FontCourierBold", "Courier New", ClassePDFplus.clsPDFCreator.pdfFontStyle.pdfBold);
            clPDF.LoadFont("FontCourier", "Courier New", ClassePDFplus.clsPDFCreator.pdfFontStyle.pdfNormal);
            clPDF.LoadFontStandard("Fnt4", "Courier New", ClassePDFplus.clsPDFCreator.pdfFontStyle.pdfBold | ClassePDFplus.clsPDFCreator.pdfFontStyle.pdfItalic);

            PrintPageHeader();
        }
        public void SetPaperSize()
        {
            clPDF.PaperSize = ClassePDFplus.clsPDFCreator.pdfPaperSize.pdfA4;
            clPDF.Orientation = ClassePDFplus.clsPDFCreator.pdfPageOrientation.pdfPortrait;
            PageHt = 27.5;
            PageWid = 20;
        }

        public void PrintPageHeader()
        {
            clPDF.BeginPage();

            CurrentY = PageHt - LineHt;
            // Each page header caption is printed as a row of its own with isFromHead true, so
            // header rows never trigger a page break.
            for (int countNo = 0; countNo < CollPageHeader.Count; countNo++)
            {
                List<clsPDFCaption> oneCapList = new List<clsPDFCaption>();
                oneCapList.Add((clsPDFCaption)CollPageHeader[countNo]);

                PrintReportRow(oneCapList, true);
            }

            PrintColumnHeader();
            printGroupHeader();
        }
        public void printGroupHeader()
        {
            if (CollGrpHeader != null)
            {
                isLine = true;
                for (int intNo = 0; intNo < CollGrpHeader.Count; intNo++)
                {
                    List<clsPDFCaption> oneCapList = (List<clsPDFCaption>)CollGrpHeader[intNo];
                    PrintReportRow(oneCapList, false);
                }
            }
        }

        public void PrintColumnHeader()
        {
            DrawLine(lineObject);
            PrintReportRow(CollColumnHeader, false);
            DrawLine(lineObject);
        }
        public void PrintGroupFooter()
        {

            if (CollGrpFooter != null)
            {
                DrawLine(lineObject);
                PrintReportRow(CollGrpFooter, false);
                DrawLine(lineObject);
            }
        }
        public void PrintFooter()
        {
            if (CollFooter != null)
            {
                DrawLine(lineObject);
                PrintReportRow(CollFooter, false);
            }
        }


        /// <summary>
        /// Draws all captions of one row from the same CurrentY; wrapped captions can take several
        /// lines, and colBottom records the lowest position any of them reached.
        /// </summary>
        public void PrintReportRow(List<clsPDFCaption> Coll, bool isFromHead)
        {
            double colBottom = CurrentY;
            foreach (clsPDFCaption objPDFCap in Coll)
            {
                double tempTopPos = CurrentY;
                double leftPos = objPDFCap.Left;
                string Fx = "FontArial";
                // Trimming is written back into the caption, so the stored text changes.
                objPDFCap.strToPrint = objPDFCap.strToPrint.Trim();

                if (objPDFCap.isLine)
                {
                    // DrawLine lowers CurrentY by 0.3 at once, so captions after a line in the
                    // same list start that much lower.
                    DrawLine(objPDFCap);
                }
                else if (!objPDFCap.isWrap)
                {
                    string strPrintText = objPDFCap.strToPrint;
                    leftPos = objPDFCap.Left;
                    leftPos = CheckAlign(objPDFCap, strPrintText);

                    clPDF.DrawText((float)leftPos, (float)tempTopPos, strPrintText, Fx, (float)objPDFCap.Fontsize, ClassePDFplus.clsPDFCreator.pdfTextAlign.pdfLeftAlign, 0);
                    tempTopPos -= LineHt;
                }
                else
                {
                    // Empty lines from consecutive newlines are dropped; each remaining line
                    // longer than LengthInChar is cut into chunks, one chunk per printed line.
                    String[] EntLine = strEntLine(objPDFCap.strToPrint);
                    foreach (String ELine in EntLine)   // Line Enter List
                    {
                        if (Common.MyLen(ELine) > objPDFCap.LengthInChar)
                        {
                            List<String> strBreakCols = new List<string>();

                            strBreakCols = strEntBreak(ELine, (int)objPDFCap.LengthInChar);

                            foreach (String strBreakColumn in strBreakCols)
                            {
                                string strPrintText = strBreakColumn;
                                leftPos = CheckAlign(objPDFCap, strPrintText);
                                
                                clPDF.DrawText((float)leftPos, (float)tempTopPos, strPrintText, Fx, (float)objPDFCap.Fontsize, ClassePDFplus.clsPDFCreator.pdfTextAlign.pdfLeftAlign, 0);
                                tempTopPos -= LineHt;
                            }
                        }
                        else
                        {
                            string strPrintText = ELine;
                            leftPos = CheckAlign(objPDFCap, strPrintText);

                            clPDF.DrawText((float)leftPos, (float)tempTopPos, strPrintText, Fx, (float)objPDFCap.Fontsize, ClassePDFplus.clsPDFCreator.pdfTextAlign.pdfLeftAlign, 0);
                            tempTopPos -= LineHt;
                        }
                        if (tempTopPos < colBottom)
                        {
                            colBottom = tempTopPos;
                        }
                    }
                }
            }

            // Example with LineHt 0.4 and CurrentY 20: a wrapped caption of three lines leaves
            // colBottom 18.8 and CurrentY moves there; a row of only unwrapped captions leaves
            // CurrentY at 19.6.
            if (colBottom < CurrentY)
            {
                CurrentY = colBottom;
            }
            else
            {
                CurrentY -= LineHt;
            }
            // Body rows start a new page once CurrentY is at or below 3 * LineHt (1.2); header and
            // footer rows pass isFromHead true so this cannot recurse.
            if (!isFromHead && CurrentY <= (3 * LineHt))
            {
                PrintPageFooter();
                PrintPageHeader();
            }
        }



        public void DrawLine(clsPDFCaption objPDFCap)
        {
            // The line runs from LineLeft to LineWidth, both offset by LeftMargin, at the current
            // position, then CurrentY drops 0.3 so the next row clears it.
            clPDF.MoveTo((float)(objPDFCap.LineLeft + LeftMargin), (float)CurrentY);
            clPDF.LineTo((float)(LeftMargin + objPDFCap.LineWidth), (float)CurrentY, ClassePDFplus.clsPDFCreator.pdfPathOptions.pdfStrokePath);
            CurrentY = CurrentY - 0.3;
            isLine = false;
        }
        private double CheckAlign(clsPDFCaption objPDFCaption, string strPrintText)
        {
            double leftPos = objPDFCaption.Left;
            Font captionFont = new Font(objPDFCaption.FontName, (float)objPDFCaption.Fontsize);
            // gp measures in millimeters and the width is divided by 10 before being compared with
            // a field width of LengthInChar * 0.18; the font is disposed right after measuring.
            SizeF customFont = gp.MeasureString(strPrintText, captionFont);
            captionFont.Dispose();
            // Example: Left 2, LengthInChar 10, measured width 12 gives right alignment 2 + 1.8 -
            // 1.2 = 2.6 and center 2 + 0.3 = 2.3; any other alignment value keeps Left.
            if (objPDFCaption.alignment == 1) //Right Align
            {
                 leftPos = leftPos + objPDFCaption.LengthInChar * 0.18 - customFont.Width / 10;
            }
            else if (objPDFCaption.alignment == 2) // Center Align
            {
                leftPos = leftPos + ((objPDFCaption.LengthInChar * 0.18 - customFont.Width / 10 ) / 2);
            }
            return leftPos;
        }
        private String[] strEntLine(String strText)
        {
            String[] arrText = strText.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            return arrText;
        }
        private List<string> strEntBreak(string LinetoPrint, int intLengthOfLine)
        {
            int intStrLen = Common.MyLen(LinetoPrint);
            // Chunk count rounds up: a 10-character line with width 4 gives 3 chunks of 4, 4 and 2
            // characters, the last chunk taking the remainder.
            int intActEntBreaks = (int)Math.Ceiling((double)intStrLen / intLengthOfLine);

            List<string> Strs = new List<string>();
            for (int v = 0; v < intActEntBreaks; v++)
            {
                String cStr;
                if (((v * intLengthOfLine) + intLengthOfLine) > intStrLen)
                {
                    cStr = LinetoPrint.Substring(v * intLengthOfLine);
                }
                else
                {
                    cStr = LinetoPrint.Substring(v * intLengthOfLine, intLengthOfLine);
                }
                Strs.Add(cStr);
            }
            return Strs;
        }
        /// <summary>
        /// Footer captions print from the current position rather than a fixed page bottom, each as
        /// its own row with isFromHead true, then the page is closed.
        /// </summary>
        public void PrintPageFooter()
        {
            if (CollPageFooter != null)
            {
                for (int intNo = 0; intNo < CollPageFooter.Count; intNo++)
                {
                    List<clsPDFCaption> oneCapList = new List<clsPDFCaption>();
                    oneCapList.Add((clsPDFCaption)CollPageFooter[intNo]);

                    PrintReportRow(oneCapList, true);
                }
            }
            clPDF.EndPage();
        }
        public void EndReport()
        {
            // EndReport does not call PrintPageFooter, so the last page is ended only if the
            // caller did so beforehand; Response.Redirect then ends the current response and sends
            // the browser to the saved file.
            clPDF.ClosePDFFile();
            HttpContext mHttp = System.Web.HttpContext.Current;
            mHttp.Response.Redirect(redirectto);
        }
        
    }
}
