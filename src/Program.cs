/*
 * Reads InReport.in from the executable's folder, splits it by marker tags into an output folder,
 * a file name and HTML, renders the HTML to PDF with IronPdf, saves it as folder\name, and deletes
 * the input file.
 */
using System;
namespace ConsolePDF
{
    class Program
    {
        static void Main(string[] args)
        {
            IronPdf.License.IsValidLicense("IRONPDF-LICENSE-KEY-PLACEHOLDER");
            IronPdf.License.LicenseKey = "IRONPDF-LICENSE-KEY-PLACEHOLDER";

            var renderer = new IronPdf.HtmlToPdf();
            renderer.PrintOptions.DPI = 800;
            renderer.PrintOptions.MarginTop = 10;//mm
            renderer.PrintOptions.MarginBottom = 10;//mm

            var strPath = AppDomain.CurrentDomain.BaseDirectory + "InReport.in";
            if (System.IO.File.Exists(strPath))
            {
                string strHTML = System.IO.File.ReadAllText(strPath);
                int start = 0;
                // The folder is everything before the first "<DIR>"; IndexOf is case-sensitive.
                int tag = strHTML.IndexOf("<DIR>");
                String strDir = strHTML.Substring(start, tag);

                // Skips the 5-character "<DIR>" plus two more characters; a marker at 6 puts the
                // name start at 13.
                start = tag + 7;
                // Turns the "<NOM>" position into the name's length counted from start.
                tag = strHTML.IndexOf("<NOM>") - start;
                String strName = strHTML.Substring(start, tag);

                start = start + tag + 7;
                tag = strHTML.Length - start;
                strHTML = strHTML.Substring(start, tag);

                var pdf = renderer.RenderHtmlAsPdf(strHTML);
                pdf.SaveAs(strDir + "\\" + strName);

                // Runs only after SaveAs returns, so a render or save exception leaves the input
                // file in place.
                System.IO.File.Delete(strPath);

            }
        }
    }
}
