// Stands in for CellStyle and CellStyleCollection of the ComponentOne C1FlexGrid library.
//
// StyleInfo format (the grid's StyleInfo property; the designers read it from resources):
//   entries  Name{Attribute:Value;Attribute:Value;}  separated by tabs or line breaks, e.g.
//   Normal{Font:Microsoft Sans Serif, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;TextAlign:CenterCenter;}\tBUY{ForeColor:Blue;}
//   Name: Normal, Fixed, Highlight, Focus, Search, Frozen, Alternate, or any other name (creates that named style).
//   Attributes: BackColor, ForeColor (a colour name, #RRGGBB or "R, G, B"), Font ("Family, Size[pt][, style=Bold, Italic]"),
//   TextAlign, ImageAlign (TextAlignEnum/ImageAlignEnum names), Display (DisplayEnum name), WordWrap (True/False), Format.
//   A value may be put in double quotes; unknown attributes are ignored.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Holds the grid's named cell styles. Load runs the StyleInfo text through ParseBlocks, gets
    /// or makes each named style with Add, and fills that style's nullable fields through Apply.
    /// Over then copies only the fields a style has set into a Resolved value, and each setter and
    /// Clear redraws the whole grid through Invalidate. This stub keeps just the eight elements
    /// named in the StyleInfo note, while the library's CellStyle has more, such as Border and
    /// Margins.
    /// </summary>
    public class CellStyle
    {
        internal Color? back, fore; internal Font font; internal TextAlignEnum? textAlign; internal ImageAlignEnum? imageAlign;
        internal DisplayEnum? display; internal bool? wordWrap; internal string format;
        internal readonly C1FlexGridBase grid;

        internal CellStyle(C1FlexGridBase grid, string name) { this.grid = grid; Name = name; }

        public string Name { get; }
        // An element this style leaves unset reads as the Normal style's (or the grid's) value.
        public Color BackColor { get { return back ?? grid.Styles.Normal.back ?? grid.BackColor; } set { back = value; Changed(); } }
        public Color ForeColor { get { return fore ?? grid.Styles.Normal.fore ?? grid.ForeColor; } set { fore = value; Changed(); } }
        public Font Font { get { return font ?? grid.Font; } set { font = value; Changed(); } }
        public TextAlignEnum TextAlign { get { return textAlign ?? TextAlignEnum.LeftCenter; } set { textAlign = value; Changed(); } }
        public ImageAlignEnum ImageAlign { get { return imageAlign ?? ImageAlignEnum.LeftCenter; } set { imageAlign = value; Changed(); } }
        public DisplayEnum Display { get { return display ?? DisplayEnum.Overlay; } set { display = value; Changed(); } }
        public bool WordWrap { get { return wordWrap ?? false; } set { wordWrap = value; Changed(); } }
        public string Format { get { return format ?? ""; } set { format = value; Changed(); } }

        public void Clear(StyleElementFlags flags)
        {
            if ((flags & StyleElementFlags.BackColor) != 0) back = null;
            if ((flags & StyleElementFlags.ForeColor) != 0) fore = null;
            if ((flags & StyleElementFlags.Font) != 0) font = null;
            if ((flags & StyleElementFlags.TextAlign) != 0) textAlign = null;
            if ((flags & StyleElementFlags.ImageAlign) != 0) imageAlign = null;
            if ((flags & StyleElementFlags.Display) != 0) display = null;
            if ((flags & StyleElementFlags.WordWrap) != 0) wordWrap = null;
            if ((flags & StyleElementFlags.Format) != 0) format = null;
            Changed();
        }

        void Changed() { grid.Invalidate(); }

        // Copies the set elements of this style over r (used when layering styles for one cell).
        internal void Over(ref Resolved r)
        {
            if (back.HasValue) r.Back = back.Value;
            if (fore.HasValue) r.Fore = fore.Value;
            if (font != null) r.Font = font;
            if (textAlign.HasValue) r.TextAlign = textAlign.Value;
            if (imageAlign.HasValue) r.ImageAlign = imageAlign.Value;
            if (display.HasValue) r.Display = display.Value;
            if (wordWrap.HasValue) r.WordWrap = wordWrap.Value;
            if (format != null) r.Format = format;
        }

        internal void Apply(Dictionary<string, string> a)
        {
            foreach (var kv in a)
            {
                string v = kv.Value;
                switch (kv.Key)
                {
                    case "BackColor": back = ParseColor(v); break;
                    case "ForeColor": fore = ParseColor(v); break;
                    case "Font": font = (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromInvariantString(v); break;
                    case "TextAlign": textAlign = (TextAlignEnum)Enum.Parse(typeof(TextAlignEnum), v, true); break;
                    case "ImageAlign": imageAlign = (ImageAlignEnum)Enum.Parse(typeof(ImageAlignEnum), v, true); break;
                    case "Display": display = (DisplayEnum)Enum.Parse(typeof(DisplayEnum), v, true); break;
                    case "WordWrap": wordWrap = bool.Parse(v); break;
                    case "Format": format = v; break;
                }
            }
        }

        internal static Color ParseColor(string v) { return (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromInvariantString(v); }

        // Splits "Name{A:v;B:"x;y";}\tName2{...}" into (name, attributes) pairs; shared with the ColumnInfo format.
        internal static List<KeyValuePair<string, Dictionary<string, string>>> ParseBlocks(string s)
        {
            var list = new List<KeyValuePair<string, Dictionary<string, string>>>();
            int i = 0;
            while (i < s.Length)
            {
                int open = s.IndexOf('{', i);
                if (open < 0) break;
                string name = s.Substring(i, open - i).Trim();
                var attrs = new Dictionary<string, string>();
                i = open + 1;
                var sb = new StringBuilder(); string key = null; bool quoted = false;
                for (; i < s.Length; i++)
                {
                    char ch = s[i];
                    if (ch == '"') { quoted = !quoted; continue; }
                    if (quoted) { sb.Append(ch); continue; }
                    if (ch == ':' && key == null) { key = sb.ToString().Trim(); sb.Clear(); }
                    else if (ch == ';' || ch == '}')
                    {
                        if (key != null) attrs[key] = sb.ToString().Trim();
                        key = null; sb.Clear();
                        if (ch == '}') { i++; break; }
                    }
                    else sb.Append(ch);
                }
                list.Add(new KeyValuePair<string, Dictionary<string, string>>(name, attrs));
            }
            return list;
        }
    }

    // One cell's effective look after layering Normal, Fixed/Alternate, column, row and cell styles.
    internal struct Resolved
    {
        public Color Back, Fore; public Font Font; public TextAlignEnum TextAlign; public ImageAlignEnum ImageAlign;
        public DisplayEnum Display; public bool WordWrap; public string Format;
    }

    public class CellStyleCollection
    {
        readonly C1FlexGridBase grid;
        readonly Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);

        internal CellStyleCollection(C1FlexGridBase grid)
        {
            this.grid = grid;
            Fixed.back = SystemColors.Control; Fixed.fore = SystemColors.ControlText;
            Highlight.back = SystemColors.Highlight; Highlight.fore = SystemColors.HighlightText;
            Search.back = SystemColors.Highlight;
        }

        public CellStyle this[string name] { get { CellStyle s; return styles.TryGetValue(name, out s) ? s : null; } }
        public CellStyle Normal { get { return Add("Normal"); } }
        public CellStyle Fixed { get { return Add("Fixed"); } }
        public CellStyle Highlight { get { return Add("Highlight"); } }
        public CellStyle Focus { get { return Add("Focus"); } }
        public CellStyle Search { get { return Add("Search"); } }
        public CellStyle Frozen { get { return Add("Frozen"); } }
        public CellStyle Alternate { get { return Add("Alternate"); } }

        public CellStyle Add(string name)
        {
            CellStyle s;
            if (!styles.TryGetValue(name, out s)) styles[name] = s = new CellStyle(grid, name);
            return s;
        }

        internal void Load(string info)
        {
            foreach (var b in CellStyle.ParseBlocks(info ?? "")) Add(b.Key).Apply(b.Value);
            grid.Invalidate();
        }
    }
}
