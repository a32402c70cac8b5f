// Stand-in for the Aspose.HTML renderer (not available here): a plain HTML-to-PDF
// renderer writing the document's text, one line per row/block, into an uncompressed PDF 1.4.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Aspose.Html
{
    public class License
    {
        // The stand-in never accepts any licence key.
        public void SetLicense(Stream s) => throw new InvalidOperationException("licence refused");
    }

    public class HTMLDocument : IDisposable
    {
        internal readonly string Html;
        public HTMLDocument(string path) { Html = File.ReadAllText(path); }

        internal List<string> TextLines()
        {
            string s = Regex.Replace(Html, @"<(head|script|style)\b.*?</\1\s*>|<!--.*?-->", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</?(tr|p|h[1-6]|div|li|br|table|ul|ol)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]*>", " ");
            var lines = new List<string>();
            foreach (string raw in s.Split('\n'))
            {
                string line = Regex.Replace(System.Net.WebUtility.HtmlDecode(raw), @"\s+", " ").Trim();
                if (line.Length > 0) lines.Add(line);
            }
            return lines;
        }

        public void Dispose() { }
    }
}

namespace Aspose.Html.Rendering
{
    public class HtmlRenderer : IDisposable
    {
        public HtmlRenderer() { }
        /// <summary>
        /// Writes only the document's text, one line per table row or block element, with no
        /// styles, images or layout, whereas Aspose.HTML lays out and draws the page as a browser
        /// would.
        /// </summary>
        public void Render(Pdf.PdfDevice device, HTMLDocument document) => device.Write(document.TextLines());
        public void Dispose() { }
    }
}

namespace Aspose.Html.Rendering.Pdf
{
    public class DocumentInfo
    {
        public string Title { get; set; }
        public string Author { get; set; }
        public string Subject { get; set; }
        public string Keywords { get; set; }
        public string Creator { get; set; }
    }

    public class PdfRenderingOptions
    {
        public DocumentInfo DocumentInfo { get; } = new DocumentInfo();
    }

    public class PdfDevice : IDisposable
    {
        const int LinesPerPage = 50;
        readonly PdfRenderingOptions options;
        readonly string path;

        public PdfDevice(PdfRenderingOptions options, string path) { this.options = options; this.path = path; }

        static string Literal(string s)
        {
            var sb = new StringBuilder("(");
            foreach (char c in s)
            {
                if (c == '\\' || c == '(' || c == ')') sb.Append('\\');
                sb.Append(c > 255 ? '?' : c);
            }
            return sb.Append(')').ToString();
        }

        static string InfoString(string s)
        {
            foreach (char c in s)
                if (c > 126)
                {
                    var sb = new StringBuilder("<FEFF");
                    foreach (byte b in Encoding.BigEndianUnicode.GetBytes(s)) sb.Append(b.ToString("X2"));
                    return sb.Append('>').ToString();
                }
            return Literal(s);
        }

        internal void Write(List<string> lines)
        {
            // Pages break every 50 text lines rather than by layout as in Aspose.HTML; lines are
            // not wrapped, and characters above 255 become '?'.
            int pages = Math.Max(1, (lines.Count + LinesPerPage - 1) / LinesPerPage);
            var objs = new List<string>();
            var kids = new StringBuilder();
            for (int p = 0; p < pages; p++) kids.Append($"{5 + 2 * p} 0 R ");
            objs.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objs.Add($"<< /Type /Pages /Kids [{kids}] /Count {pages} >>");
            objs.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            var info = new StringBuilder("<<");
            var di = options.DocumentInfo;
            foreach (var kv in new[] { ("Title", di.Title), ("Author", di.Author), ("Subject", di.Subject), ("Keywords", di.Keywords), ("Creator", di.Creator) })
                if (kv.Item2 != null) info.Append($" /{kv.Item1} {InfoString(kv.Item2)}");
            objs.Add(info.Append(" >>").ToString());
            for (int p = 0; p < pages; p++)
            {
                var content = new StringBuilder("BT /F1 12 Tf 14 TL 50 792 Td\n");
                for (int i = p * LinesPerPage; i < Math.Min(lines.Count, (p + 1) * LinesPerPage); i++)
                    content.Append(Literal(lines[i])).Append(" '\n");
                content.Append("ET\n");
                objs.Add($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents {6 + 2 * p} 0 R >>");
                objs.Add($"<< /Length {content.Length} >>\nstream\n{content}endstream");
            }

            var latin1 = Encoding.GetEncoding(28591);
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                var offsets = new List<long>();
                void Put(string t) { byte[] b = latin1.GetBytes(t); fs.Write(b, 0, b.Length); }
                Put("%PDF-1.4\n%\xE2\xE3\xCF\xD3\n");
                for (int i = 0; i < objs.Count; i++) { offsets.Add(fs.Position); Put($"{i + 1} 0 obj\n{objs[i]}\nendobj\n"); }
                long xref = fs.Position;
                var sb = new StringBuilder($"xref\n0 {objs.Count + 1}\n0000000000 65535 f \n");
                foreach (long o in offsets) sb.Append(o.ToString("D10")).Append(" 00000 n \n");
                sb.Append($"trailer\n<< /Size {objs.Count + 1} /Root 1 0 R /Info 4 0 R >>\nstartxref\n{xref}\n%%EOF\n");
                Put(sb.ToString());
            }
        }

        public void Dispose() { }
    }
}
