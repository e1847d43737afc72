// Stand-in for the Select.HtmlToPdf package, which NuGet here does not serve. It renders no HTML:
// the PDF's text is the HTML source in Courier, a standard font (nothing embedded), wrapped to the page.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SelectPdf
{
    public class HtmlToPdf
    {
        public PdfDocument ConvertHtmlString(string htmlString)
        {
            return new PdfDocument(htmlString);
        }
    }

    public class PdfDocument
    {
        private const int CharsPerLine = 80, LinesPerPage = 64;
        private readonly string html;

        internal PdfDocument(string html)
        {
            this.html = html;
        }

        public void Save(string filePath)
        {
            var lines = new List<string>();
            foreach (string line in html.Replace("\r", "").Split('\n'))
            {
                for (int i = 0; i == 0 || i < line.Length; i += CharsPerLine)
                {
                    lines.Add(line.Substring(i, Math.Min(CharsPerLine, line.Length - i)));
                }
            }

            // Objects 1 to 3 are the catalog, the page tree and the font; each page adds its content and itself.
            var objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>" };
            var kids = new StringBuilder();
            for (int first = 0; first < lines.Count; first += LinesPerPage)
            {
                var text = new StringBuilder("BT /F1 10 Tf 12 TL 36 806 Td");
                foreach (string line in lines.Skip(first).Take(LinesPerPage))
                {
                    text.Append(" (" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*");
                }
                text.Append(" ET");
                objects.Add("<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + objects.Count + " 0 R >>");
                kids.Append(objects.Count + " 0 R ");
            }
            objects[1] = "<< /Type /Pages /Kids [" + kids + "] /Count " + (objects.Count - 3) / 2 + " >>";

            // Latin-1 writes one byte a character, so the builder's length is each object's offset.
            var pdf = new StringBuilder("%PDF-1.4\n");
            var xref = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            for (int i = 0; i < objects.Count; i++)
            {
                xref.Append(pdf.Length.ToString("D10") + " 00000 n \n");
                pdf.Append(i + 1 + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            pdf.Append(xref + "trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + pdf.Length + "\n%%EOF\n");
            File.WriteAllBytes(filePath, Encoding.GetEncoding("ISO-8859-1").GetBytes(pdf.ToString()));
        }

        // The stand-in holds no native resources, so closing has nothing to release.
        public void Close()
        {
        }
    }
}
