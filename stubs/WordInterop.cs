// Stand-in for Microsoft Word reached through Microsoft.Office.Interop.Word (the Word PIA), which
// SaveWordPoi drives to write the report. It keeps what is typed at the window's selection: text
// paragraphs, tables (a cell is chosen with Cell(row, col).Select()) and pictures, and SaveAs writes
// them to the given file as an HTML document Word opens (pictures go to "<name>_files" beside it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public enum WdAutoFitBehavior { wdAutoFitWindow }
    public enum WdParagraphAlignment { wdAlignParagraphLeft, wdAlignParagraphCenter }
    public enum WdPreferredWidthType { wdPreferredWidthPoints }
    public enum WdRowAlignment { wdAlignRowLeft, wdAlignRowCenter }
    public enum WdUnits { wdCharacter, wdLine, wdStory }

    /// <summary>A run of text, or a picture, with the font it was typed in.</summary>
    internal class Run
    {
        public string Text;
        public byte[] Picture;
        public string PictureExt;
        public float Size;
        public int Bold;
    }

    internal class Paragraph
    {
        public readonly List<Run> Runs = new List<Run>();
        public WdParagraphAlignment Alignment;
        public float FirstLineIndent;
        public float Size = 10.5F;
        public int Bold;

        public Paragraph Next()
        {
            return new Paragraph { Alignment = Alignment, FirstLineIndent = FirstLineIndent, Size = Size, Bold = Bold };
        }
    }

    /// <summary>The body or a cell (then cell is set): paragraphs and tables in order; typing goes to its last paragraph.</summary>
    internal class Story
    {
        public readonly List<object> Blocks = new List<object>();
        public Cell cell;

        public Paragraph Last
        {
            get
            {
                Paragraph p = Blocks.Count > 0 ? Blocks[Blocks.Count - 1] as Paragraph : null;
                if (p == null)
                {
                    p = new Paragraph();
                    Blocks.Add(p);
                }
                return p;
            }
        }
    }

    public class _Application
    {
        internal Document active;

        public _Application() { Documents = new Documents(this); }

        public Documents Documents { get; private set; }
        public Window ActiveWindow { get { return active == null ? null : active.window; } }

        public float CentimetersToPoints(float Centimeters) { return Centimeters * 72F / 2.54F; }

        public void Quit()
        {
            Documents.list.Clear();
            active = null;
        }
    }

    public class Application : _Application { }

    public class Documents
    {
        private readonly _Application app;
        internal readonly List<Document> list = new List<Document>();
        internal Documents(_Application app) { this.app = app; }

        public int Count { get { return list.Count; } }

        public Document Add()
        {
            Document doc = new Document(app);
            list.Add(doc);
            app.active = doc;
            return doc;
        }
    }

    public class _Document
    {
        internal readonly _Application app;
        internal readonly Story body = new Story();
        internal readonly Window window;

        internal _Document(_Application app)
        {
            this.app = app;
            window = new Window(new Selection(this));
        }

        public Range Content { get { return new Range(this, body, null); } }
        public Tables Tables { get { return new Tables(this, body); } }

        /// <summary>Writes the document to FileName as HTML; its pictures go to a "_files" folder beside it.</summary>
        public void SaveAs(object FileName)
        {
            // Word's SaveAs writes a Word document in its default format; this stub always writes
            // HTML, whatever the extension.
            string path = Path.GetFullPath(FileName.ToString());
            string filesName = Path.GetFileNameWithoutExtension(path) + "_files";
            string filesDir = Path.Combine(Path.GetDirectoryName(path), filesName);
            int pictures = 0;
            StringBuilder html = new StringBuilder();
            html.Append("<html>\r\n<head>\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n</head>\r\n<body>\r\n");
            WriteStory(html, body, filesDir, filesName, ref pictures);
            html.Append("</body>\r\n</html>\r\n");
            File.WriteAllText(path, html.ToString(), new UTF8Encoding(true));
        }

        public void Close()
        {
            app.Documents.list.Remove((Document)this);
            if (app.active == this) app.active = app.Documents.list.Count > 0 ? app.Documents.list[app.Documents.list.Count - 1] : null;
        }

        private static void WriteStory(StringBuilder html, Story story, string filesDir, string filesName, ref int pictures)
        {
            foreach (object block in story.Blocks)
            {
                Paragraph p = block as Paragraph;
                if (p != null)
                {
                    html.Append("<p style=\"margin:0;text-align:").Append(p.Alignment == WdParagraphAlignment.wdAlignParagraphCenter ? "center" : "left");
                    if (p.FirstLineIndent != 0) html.Append(";text-indent:").Append(p.FirstLineIndent).Append("em");
                    html.Append("\">");
                    foreach (Run r in p.Runs)
                    {
                        if (r.Picture != null)
                        {
                            pictures++;
                            string name = "image" + pictures + r.PictureExt;
                            Directory.CreateDirectory(filesDir);
                            File.WriteAllBytes(Path.Combine(filesDir, name), r.Picture);
                            html.Append("<img src=\"").Append(Uri.EscapeDataString(filesName)).Append('/').Append(name).Append("\">");
                        }
                        else
                        {
                            html.Append("<span style=\"font-size:").Append(r.Size).Append("pt");
                            if (r.Bold != 0) html.Append(";font-weight:bold");
                            html.Append("\">").Append(r.Text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;")).Append("</span>");
                        }
                    }
                    html.Append(p.Runs.Count == 0 ? "&nbsp;</p>\r\n" : "</p>\r\n");
                    continue;
                }
                Table t = (Table)block;
                html.Append("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\" style=\"border-collapse:collapse\"");
                if (t.Rows.Alignment == WdRowAlignment.wdAlignRowCenter) html.Append(" align=\"center\"");
                html.Append(">\r\n");
                for (int r = 1; r <= t.rows; r++)
                {
                    html.Append("<tr>");
                    for (int c = 1; c <= t.columns; c++)
                    {
                        html.Append("<td");
                        if (t.widths[c - 1] > 0) html.Append(" style=\"width:").Append(t.widths[c - 1]).Append("pt\"");
                        html.Append(">\r\n");
                        WriteStory(html, t.Cell(r, c).story, filesDir, filesName, ref pictures);
                        html.Append("</td>");
                    }
                    html.Append("</tr>\r\n");
                }
                html.Append("</table>\r\n");
            }
        }
    }

    public class Document : _Document
    {
        internal Document(_Application app) : base(app) { }
    }

    public class Window
    {
        internal Window(Selection selection) { Selection = selection; }
        public Selection Selection { get; private set; }
    }

    /// <summary>The insertion point: the end of a story (the body or a cell), or a whole selected table.</summary>
    public class Selection
    {
        internal readonly _Document doc;
        internal Story story;
        internal Table wholeTable;

        internal Selection(_Document doc)
        {
            this.doc = doc;
            story = doc.body;
        }

        /// <summary>The paragraphs that formatting applies to: every cell's when a whole table is selected.</summary>
        internal IEnumerable<Paragraph> Selected()
        {
            if (wholeTable == null)
            {
                yield return story.Last;
                yield break;
            }
            for (int r = 1; r <= wholeTable.rows; r++)
                for (int c = 1; c <= wholeTable.columns; c++)
                    yield return wholeTable.Cell(r, c).story.Last;
        }

        public Range Range { get { return new Range(doc, story, this); } }
        public Font Font { get { return new Font(Selected); } }
        public Paragraphs Paragraphs { get { return new Paragraphs(new ParagraphFormat(Selected)); } }
        public Columns Columns { get { return new Columns(this); } }
        public InlineShapes InlineShapes { get { return new InlineShapes(this); } }

        /// <summary>Typing into a whole selected table goes to its first cell.</summary>
        private void Collapse()
        {
            if (wholeTable != null) wholeTable.Cell(1, 1).Select();
        }

        public void TypeText(string Text)
        {
            Collapse();
            string[] lines = Text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                if (i > 0) TypeParagraph();
                Paragraph p = story.Last;
                if (lines[i].Length > 0) p.Runs.Add(new Run { Text = lines[i], Size = p.Size, Bold = p.Bold });
            }
        }

        public void TypeParagraph()
        {
            Collapse();
            story.Blocks.Add(story.Last.Next());
        }

        /// <summary>By characters: in a table, to the next cell Count times, out below the table past the last cell.</summary>
        public int MoveRight(ref object Unit, ref object Count, ref object Extend)
        {
            Collapse();
            int n = Count == null || Count is Missing ? 1 : Convert.ToInt32(Count);
            Cell cell = story.cell;
            // Outside a table nothing moves and 0 is returned, where Word moves the insertion
            // point by Count units. Unit and Extend are ignored here, while Word honours them.
            if (cell == null) return 0;
            int index = (cell.row - 1) * cell.table.columns + cell.column - 1 + n;
            if (index >= cell.table.rows * cell.table.columns) story = cell.table.container;
            else cell.table.Cell(index / cell.table.columns + 1, index % cell.table.columns + 1).Select();
            return n;
        }

        /// <summary>By lines: in a table, down Count rows in the same column, out below the table past the last row.</summary>
        public int MoveDown(ref object Unit, ref object Count, ref object Extend)
        {
            Collapse();
            int n = Count == null || Count is Missing ? 1 : Convert.ToInt32(Count);
            Cell cell = story.cell;
            // Outside a table this returns 0 without moving, unlike Word, which moves down by
            // lines.
            if (cell == null) return 0;
            if (cell.row + n > cell.table.rows) story = cell.table.container;
            else cell.table.Cell(cell.row + n, cell.column).Select();
            return n;
        }

        /// <summary>With wdStory: to the end of the document, out of any table.</summary>
        public int EndKey(ref object Unit, ref object Extend)
        {
            // Only wdStory is acted on and 0 is always returned, while Word also handles wdLine
            // and returns how far it moved.
            if (Unit is WdUnits && (WdUnits)Unit == WdUnits.wdStory)
            {
                wholeTable = null;
                story = doc.body;
            }
            return 0;
        }
    }

    public class Range
    {
        private readonly _Document doc;
        internal readonly Story story;
        private readonly Selection selection;

        internal Range(_Document doc, Story story, Selection selection)
        {
            this.doc = doc;
            this.story = story;
            this.selection = selection;
        }

        private IEnumerable<Paragraph> Selected()
        {
            if (selection != null) return selection.Selected();
            return new[] { story.Last };
        }

        public Font Font { get { return new Font(Selected); } }
        public ParagraphFormat ParagraphFormat { get { return new ParagraphFormat(Selected); } }
        public Tables Tables { get { return new Tables(doc, story); } }
    }

    /// <summary>Font of the selected paragraphs: text typed there from now on takes it.</summary>
    public class Font
    {
        private readonly Func<IEnumerable<Paragraph>> paragraphs;
        internal Font(Func<IEnumerable<Paragraph>> paragraphs) { this.paragraphs = paragraphs; }

        public float Size
        {
            // With mixed sizes the stub returns the first paragraph's size, where Word returns
            // wdUndefined.
            get { foreach (Paragraph p in paragraphs()) return p.Size; return 0; }
            set { foreach (Paragraph p in paragraphs()) p.Size = value; }
        }

        public int Bold
        {
            get { foreach (Paragraph p in paragraphs()) return p.Bold; return 0; }
            set { foreach (Paragraph p in paragraphs()) p.Bold = value; }
        }
    }

    public class ParagraphFormat
    {
        private readonly Func<IEnumerable<Paragraph>> paragraphs;
        internal ParagraphFormat(Func<IEnumerable<Paragraph>> paragraphs) { this.paragraphs = paragraphs; }

        public WdParagraphAlignment Alignment
        {
            get { foreach (Paragraph p in paragraphs()) return p.Alignment; return 0; }
            set { foreach (Paragraph p in paragraphs()) p.Alignment = value; }
        }

        /// <summary>First-line indent in characters.</summary>
        public float CharacterUnitFirstLineIndent
        {
            get { foreach (Paragraph p in paragraphs()) return p.FirstLineIndent; return 0; }
            set { foreach (Paragraph p in paragraphs()) p.FirstLineIndent = value; }
        }
    }

    public class Paragraphs
    {
        internal Paragraphs(ParagraphFormat format) { Format = format; }
        public ParagraphFormat Format { get; private set; }
    }

    /// <summary>Width of the selected column, or of every column when a whole table is selected.</summary>
    public class Columns
    {
        private readonly Selection selection;
        internal Columns(Selection selection) { this.selection = selection; }

        public WdPreferredWidthType PreferredWidthType { get; set; }

        public float PreferredWidth
        {
            get
            {
                Cell cell = selection.story.cell;
                return selection.wholeTable != null ? selection.wholeTable.widths[0] : cell != null ? cell.table.widths[cell.column - 1] : 0;
            }
            set
            {
                Cell cell = selection.story.cell;
                if (selection.wholeTable != null)
                    for (int c = 0; c < selection.wholeTable.columns; c++) selection.wholeTable.widths[c] = value;
                else if (cell != null) cell.table.widths[cell.column - 1] = value;
            }
        }
    }

    public class InlineShape { }

    public class InlineShapes
    {
        private readonly Selection selection;
        internal InlineShapes(Selection selection) { this.selection = selection; }

        /// <summary>Puts the picture file's content at the insertion point.</summary>
        public InlineShape AddPicture(string FileName)
        {
            selection.TypeText("");
            selection.story.Last.Runs.Add(new Run { Picture = File.ReadAllBytes(FileName), PictureExt = Path.GetExtension(FileName) });
            return new InlineShape();
        }
    }

    /// <summary>The tables of a story (1-based); Add puts a new one at the end of the range's story.</summary>
    public class Tables
    {
        private readonly _Document doc;
        private readonly Story story;
        internal Tables(_Document doc, Story story) { this.doc = doc; this.story = story; }

        public Table this[int index]
        {
            get
            {
                foreach (object block in story.Blocks)
                    if (block is Table && --index == 0) return (Table)block;
                // A missing index throws IndexOutOfRangeException in this stub, where Word raises
                // a COMException with this message.
                throw new IndexOutOfRangeException("The requested member of the collection does not exist.");
            }
        }

        /// <summary>
        /// DefaultTableBehavior and AutoFitBehavior are ignored here; Word applies them, e.g.
        /// wdAutoFitWindow stretches the table to the window width.
        /// </summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            Story target = Range.story;
            Table table = new Table(doc, target, NumRows, NumColumns);
            // An empty paragraph at the insertion point becomes the table; a new one follows it.
            Paragraph last = target.Last;
            if (last.Runs.Count == 0) target.Blocks.Remove(last);
            target.Blocks.Add(table);
            target.Blocks.Add(last.Runs.Count == 0 ? last : last.Next());
            return table;
        }
    }

    public class Rows
    {
        public WdRowAlignment Alignment { get; set; }
    }

    public class Table
    {
        private readonly _Document doc;
        internal readonly Story container;
        internal readonly int rows, columns;
        internal readonly float[] widths;
        private readonly Cell[,] cells;

        internal Table(_Document doc, Story container, int rows, int columns)
        {
            this.doc = doc;
            this.container = container;
            this.rows = rows;
            this.columns = columns;
            widths = new float[columns];
            cells = new Cell[rows, columns];
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < columns; c++)
                    cells[r, c] = new Cell(this, r + 1, c + 1);
            Rows = new Rows();
        }

        public Rows Rows { get; private set; }
        /// <summary>
        /// The width is stored but SaveAs never writes it, so unlike Word it does not change the
        /// saved table.
        /// </summary>
        public float PreferredWidth { get; set; }

        public Cell Cell(int Row, int Column) { return cells[Row - 1, Column - 1]; }

        public void Select()
        {
            Selection s = doc.window.Selection;
            s.story = Cell(1, 1).story;
            s.wholeTable = this;
        }

        internal _Document Doc { get { return doc; } }
    }

    public class Cell
    {
        internal readonly Table table;
        internal readonly int row, column;
        internal readonly Story story;

        internal Cell(Table table, int row, int column)
        {
            this.table = table;
            this.row = row;
            this.column = column;
            story = new Story { cell = this };
        }

        public void Select()
        {
            Selection s = table.Doc.window.Selection;
            s.story = story;
            s.wholeTable = null;
        }
    }
}
