// Stand-in for answer_sheet.exe, the answer sheet renderer that BriraVo unpacks beside itself and
// runs with a form id: it reads data\<id>\pre\answer_sheet.txt under its working folder and
// writes answer_sheet.pdf beside it, a one-page PDF that lists the file's lines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace answer_sheet
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1) return 1;
            string dir = Path.Combine("data", args[0].Trim(), "pre");
            Encoding ansi = Encoding.GetEncoding(1252);
            string[] lines = File.ReadAllLines(Path.Combine(dir, "answer_sheet.txt"), ansi);

            StringBuilder text = new StringBuilder("BT /F1 8 Tf 40 760 Td 10 TL\n");
            foreach (string line in lines)
            {
                text.Append("(" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '\n");
            }
            text.Append("ET\n");
            byte[] content = ansi.GetBytes(text.ToString());

            List<string> objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
            };
            using (FileStream pdf = File.Create(Path.Combine(dir, "answer_sheet.pdf")))
            {
                List<long> offsets = new List<long>();
                Write(pdf, ansi, "%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(pdf.Position);
                    Write(pdf, ansi, (i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                offsets.Add(pdf.Position);
                Write(pdf, ansi, "5 0 obj\n<< /Length " + content.Length + " >>\nstream\n");
                pdf.Write(content, 0, content.Length);
                Write(pdf, ansi, "endstream\nendobj\n");
                long xref = pdf.Position;
                StringBuilder table = new StringBuilder("xref\n0 6\n0000000000 65535 f \n");
                foreach (long offset in offsets) table.Append(offset.ToString("D10") + " 00000 n \n");
                table.Append("trailer\n<< /Size 6 /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                Write(pdf, ansi, table.ToString());
            }
            return 0;
        }

        private static void Write(Stream s, Encoding e, string text)
        {
            byte[] b = e.GetBytes(text);
            s.Write(b, 0, b.Length);
        }
    }
}
