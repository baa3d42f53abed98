// Stand-in for IronPdf, which no registry here serves. License stands for the licence server and
// always refuses; HtmlToPdf hands the rendering on to Debian's wkhtmltopdf.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace IronPdf
{
    /// <summary>
    /// IsValidLicense returns false for every key, unlike IronPdf, which checks it; rendering hands
    /// the external tool only DPI and top and bottom margins from the print options.
    /// </summary>
    public static class License
    {
        public static string LicenseKey;

        public static bool IsValidLicense(string key) => false;
    }

    public class PdfPrintOptions
    {
        public int DPI, MarginTop, MarginBottom;
    }

    public class PdfDocument
    {
        internal byte[] Data;

        public void SaveAs(string path) => File.WriteAllBytes(path, Data);
    }

    public class HtmlToPdf
    {
        public PdfPrintOptions PrintOptions = new PdfPrintOptions();

        public PdfDocument RenderHtmlAsPdf(string html)
        {
            var options = PrintOptions;
            var process = Process.Start(new ProcessStartInfo("wkhtmltopdf",
                $"-q --encoding utf-8 --dpi {options.DPI} -T {options.MarginTop} -B {options.MarginBottom} - -")
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            var bytes = Encoding.UTF8.GetBytes(html);
            process.StandardInput.BaseStream.Write(bytes, 0, bytes.Length);
            process.StandardInput.Close();
            var pdf = new MemoryStream();
            process.StandardOutput.BaseStream.CopyTo(pdf);
            process.WaitForExit();
            if (process.ExitCode != 0)
                throw new Exception("wkhtmltopdf failed: " + process.ExitCode);
            return new PdfDocument { Data = pdf.ToArray() };
        }
    }
}
