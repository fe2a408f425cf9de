// Stand-ins for Microsoft Excel and Word (COM servers; there is no COM here). CreateObject finds
// them by ProgId. They hold the members the print helpers call and do the work on plain files:
// Excel opens a ';'-separated template and, when made visible, writes the filled sheet as a
// ';'-separated file; Word opens a text template whose bookmarks are written {NAME} and, when made
// visible, writes the filled text. Each prints the path of the file it wrote.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace IS.DaldeNia.Stubs
{
    /// <summary>A program that opens files on templates and writes them when it is made visible.</summary>
    public abstract class OfficeApplication<T> where T : OfficeFile
    {
        private readonly List<T> _files = new List<T>();
        private readonly Func<string, T> _open;

        protected OfficeApplication(Func<string, T> open)
        {
            _open = open;
        }

        public T Add(string template)
        {
            var file = _open(template);
            _files.Add(file);
            return file;
        }

        public bool Visible
        {
            set
            {
                // Each true writes every opened file again under a new time-stamped name; false
                // does nothing.
                if (value) foreach (var file in _files) file.Write();
            }
        }
    }

    public abstract class OfficeFile
    {
        private readonly string _template;

        protected OfficeFile(string template)
        {
            _template = template;
        }

        public abstract void Write();

        /// <summary>Writes the filled file to the temporary folder and prints its path.</summary>
        protected void Write(string extension, string text)
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(_template) + "-" +
                                                        DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + extension);
            File.WriteAllText(path, text, Encoding.UTF8);
            Console.WriteLine(path);
        }
    }

    [ProgId("Excel.Application")]
    public class ExcelApplication : OfficeApplication<ExcelWorkbook>
    {
        public ExcelApplication()
            : base(template => new ExcelWorkbook(template))
        {
        }

        public ExcelApplication Workbooks { get { return this; } }
        public int ReferenceStyle { get; set; }
    }

    public class ExcelWorkbook : OfficeFile
    {
        public ExcelWorkbook(string template)
            : base(template)
        {
            var sheet = new ExcelSheet();
            var lines = File.ReadAllLines(template, Encoding.UTF8);
            for (int row = 0; row < lines.Length; row++)
            {
                var fields = lines[row].Split(';');
                for (int column = 0; column < fields.Length; column++)
                    if (fields[column].Length > 0) sheet.Values[Tuple.Create(row + 1, column + 1)] = fields[column];
            }
            Worksheets = new Dictionary<int, ExcelSheet> {{1, sheet}};
        }

        public Dictionary<int, ExcelSheet> Worksheets { get; private set; }

        public override void Write()
        {
            var values = Worksheets[1].Values;
            var rows = values.Keys.Select(k => k.Item1).DefaultIfEmpty().Max();
            var columns = values.Keys.Select(k => k.Item2).DefaultIfEmpty().Max();
            var text = new StringBuilder();
            for (int row = 1; row <= rows; row++)
            {
                var fields = Enumerable.Range(1, columns).Select(column =>
                    {
                        object value;
                        var field = values.TryGetValue(Tuple.Create(row, column), out value) ? Convert.ToString(value) : "";
                        return Regex.IsMatch(field, "[;\"\r\n]") ? "\"" + field.Replace("\"", "\"\"") + "\"" : field;
                    });
                text.AppendLine(string.Join(";", fields));
            }
            Write(".csv", text.ToString());
        }
    }

    public class ExcelSheet
    {
        public readonly Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();

        public ExcelSheet Cells { get { return this; } }
        public ExcelSheet Range { get { return this; } }

        public ExcelRange this[int row, int column]
        {
            get { return new ExcelRange(this, row, column, row, column); }
        }

        public ExcelRange this[ExcelRange first, ExcelRange last]
        {
            get { return new ExcelRange(this, first.Row, first.Column, last.Row, last.Column); }
        }
    }

    public class ExcelRange
    {
        private readonly ExcelSheet _sheet;
        public readonly int Row, Column, LastRow, LastColumn;

        public ExcelRange(ExcelSheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            _sheet = sheet;
            Row = row;
            Column = column;
            LastRow = lastRow;
            LastColumn = lastColumn;
            Borders = new ExcelBorders();
        }

        public ExcelBorders Borders { get; private set; }

        /// <summary>One value for the top-left cell, or a two-dimensional array laid from it.</summary>
        public object Value2
        {
            set
            {
                var values = value as object[,];
                if (values == null)
                {
                    _sheet.Values[Tuple.Create(Row, Column)] = value;
                    return;
                }
                // Cells of the range beyond the array's bounds keep their old values, where Excel
                // writes #N/A into them; array entries beyond the range are dropped.
                for (int row = 0; row <= LastRow - Row && row < values.GetLength(0); row++)
                    for (int column = 0; column <= LastColumn - Column && column < values.GetLength(1); column++)
                        _sheet.Values[Tuple.Create(Row + row, Column + column)] = values[row, column];
            }
        }
    }

    public class ExcelBorders
    {
        /// <summary>
        /// Stored only: the written .csv carries no borders.
        /// </summary>
        public int LineStyle { get; set; }
    }

    [ProgId("Word.Application")]
    public class WordApplication : OfficeApplication<WordDocument>
    {
        public WordApplication()
            : base(template => new WordDocument(template))
        {
        }

        public WordApplication Documents { get { return this; } }
    }

    public class WordDocument : OfficeFile
    {
        private static readonly Regex Bookmark = new Regex(@"\{([A-Z0-9_]+)\}");
        private readonly string _text;
        private readonly Dictionary<string, WordRange> _bookmarks = new Dictionary<string, WordRange>();

        public WordDocument(string template)
            : base(template)
        {
            _text = File.ReadAllText(template, Encoding.UTF8);
            foreach (Match match in Bookmark.Matches(_text)) _bookmarks[match.Groups[1].Value] = new WordRange();
        }

        public WordDocument Bookmarks { get { return this; } }

        public bool Exists(string name)
        {
            return _bookmarks.ContainsKey(name);
        }

        public WordBookmark this[string name]
        {
            get { return new WordBookmark {Range = _bookmarks[name]}; }
        }

        /// <summary>
        /// Only the mapping changes: {name} in the template now takes this range's text, and a name
        /// not in the template is never written out, unlike Word, where the bookmark marks the
        /// range's own place in the document.
        /// </summary>
        public void Add(string name, WordRange range)
        {
            _bookmarks[name] = range;
        }

        public override void Write()
        {
            Write(".txt", Bookmark.Replace(_text, m => _bookmarks[m.Groups[1].Value].Text));
        }
    }

    public class WordBookmark
    {
        public WordRange Range { get; set; }
    }

    public class WordRange
    {
        public WordRange()
        {
            Text = "";
            Font = new WordFont();
        }

        public string Text { get; set; }
        public WordFont Font { get; private set; }
    }

    public class WordFont
    {
        /// <summary>
        /// Stored only: the written .txt has no fonts.
        /// </summary>
        public float Size { get; set; }
    }
}
