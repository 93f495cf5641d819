using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.Views.Fern
{
    /// <summary>
    /// The paper of the print: size, margins and orientation (kept here, as a printer's page
    /// settings can only be read with a printer installed).
    /// </summary>
    public class PageSettingsWrapper : IPageSettingsWrapper
    {
        private Size paper = new Size(850, 1100);

        public PageSettingsWrapper()
        {
            Margins = new Margins(100, 100, 100, 100);
        }

        public Margins Margins { get; set; }
        public bool Landscape { get; set; }

        public Rectangle Bounds
        {
            get { return Landscape ? new Rectangle(0, 0, paper.Height, paper.Width) : new Rectangle(Point.Empty, paper); }
        }

        public Rectangle MarginBounds
        {
            get
            {
                Rectangle b = Bounds;
                return new Rectangle(Margins.Left, Margins.Top, b.Width - Margins.Left - Margins.Right, b.Height - Margins.Top - Margins.Bottom);
            }
        }

        /// <summary>The page settings of the printer, made from these and read back into them.</summary>
        public PageSettings RawPageSettings
        {
            get { return new PageSettings { Landscape = Landscape, Margins = Margins }; }
            set
            {
                Landscape = value.Landscape;
                Margins = value.Margins;
                paper = new Size(value.PaperSize.Width, value.PaperSize.Height);
            }
        }
    }

    /// <summary>
    /// How the maps go onto paper: at a zoom (fit the page, actual size, fit the width), over as
    /// many pages as they need; the canvas can show where pages break.
    /// </summary>
    public class PrintPage
    {
        private readonly FernView view;

        public PrintPage(FernView view)
        {
            this.view = view;
        }

        private PrintZoom zoom;
        private bool showMultiPageGuides;

        /// <summary>The zoom of the printed pages; the canvas shows the pages at once.</summary>
        public PrintZoom Zoom
        {
            get { return zoom; }
            set { zoom = value; view.Canvas.Invalidate(); }
        }

        public bool ShowMultiPageGuides
        {
            get { return showMultiPageGuides; }
            set { showMultiPageGuides = value; view.Canvas.Invalidate(); }
        }

        /// <summary>World units per hundredth of an inch of paper.</summary>
        internal float Scale(Rectangle area, Rectangle printable)
        {
            switch (Zoom)
            {
                case PrintZoom.ActualSize: return 1f;
                case PrintZoom.FitToWidth: return Math.Min(1f, printable.Width / (float)Math.Max(1, area.Width));
                default: return Math.Min(1f, Math.Min(printable.Width / (float)Math.Max(1, area.Width), printable.Height / (float)Math.Max(1, area.Height)));
            }
        }

        /// <summary>The world rectangles of the pages the printed area falls into.</summary>
        internal Rectangle[] Pages(Rectangle area, Rectangle printable)
        {
            float scale = Scale(area, printable);
            int w = (int)(printable.Width / scale), h = (int)(printable.Height / scale);
            int columns = Math.Max(1, (area.Width + w - 1) / Math.Max(1, w));
            int rows = Math.Max(1, (area.Height + h - 1) / Math.Max(1, h));
            Rectangle[] pages = new Rectangle[columns * rows];
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < columns; c++)
                    pages[r * columns + c] = new Rectangle(area.X + c * w, area.Y + r * h, w, h);
            return pages;
        }

        internal Rectangle PageHolding(Point world)
        {
            Rectangle area = view.PrintArea;
            foreach (Rectangle page in Pages(area, view.PageSettings.MarginBounds))
                if (page.Contains(world))
                    return page;
            return Pages(area, view.PageSettings.MarginBounds)[0];
        }
    }

    /// <summary>Prints a map view.</summary>
    public class FernPrintManager : IPrintManager
    {
        private readonly FernView view;
        private readonly PrintDocument document = new PrintDocument();
        private int nextPage;

        public FernPrintManager(FernView view)
        {
            this.view = view;
            document.BeginPrint += delegate { nextPage = 0; };
            document.PrintPage += PrintOnePage;
        }

        public IPageSettingsWrapper PageSettingsWrapper
        {
            get { return view.PageSettings; }
        }

        public bool CanPrint
        {
            get { return !view.PrintArea.IsEmpty; }
        }

        public void AddPrintHandlers(PrintPageEventHandler printPage)
        {
            document.PrintPage += printPage;
        }

        public void ShowPageSetup()
        {
            using (PageSetupDialog dialog = new PageSetupDialog())
            {
                dialog.PageSettings = view.PageSettings.RawPageSettings;
                if (dialog.ShowDialog() == DialogResult.OK)
                    view.PageSettings.RawPageSettings = dialog.PageSettings;
            }
        }

        public void ShowPrint()
        {
            using (PrintDialog dialog = new PrintDialog())
            {
                document.DefaultPageSettings = view.PageSettings.RawPageSettings;
                dialog.Document = document;
                if (dialog.ShowDialog() == DialogResult.OK)
                    document.Print();
            }
        }

        private void PrintOnePage(object sender, PrintPageEventArgs e)
        {
            Rectangle area = view.PrintArea;
            Rectangle[] pages = view.PrintPage.Pages(area, e.MarginBounds);
            Rectangle page = pages[nextPage];
            float scale = view.PrintPage.Scale(area, e.MarginBounds);
            // The page is drawn on a picture at the map's own size, as the image export draws it, and
            // printed as that picture: Mono's printer graphics leave out text laid out in a rectangle
            // under a scaled transform. Render adds a margin of 16 around the area it is given, so the
            // picture is the page.
            using (Bitmap picture = view.Render(Rectangle.Inflate(page, -16, -16), 1f))
                e.Graphics.DrawImage(picture, new RectangleF(e.MarginBounds.X, e.MarginBounds.Y, page.Width * scale, page.Height * scale));
            nextPage++;
            e.HasMorePages = nextPage < pages.Length;
        }
    }

    public partial class FernView
    {
        private readonly PageSettingsWrapper pageSettings = new PageSettingsWrapper();
        private PrintPage printPage;
        private bool pagePreview;

        public PageSettingsWrapper PageSettings { get { return pageSettings; } }
        public PrintPage PrintPage { get { return printPage ?? (printPage = new PrintPage(this)); } }
        public PrintRange PrintRange { get; set; }

        /// <summary>Whether the canvas shows where the printed pages break.</summary>
        public bool PagePreview
        {
            get { return pagePreview; }
            set
            {
                pagePreview = value;
                canvas.Invalidate();
            }
        }

        public override void ShowPrintPagePreview(bool show, bool animate)
        {
            PagePreview = show;
        }

        /// <summary>What prints: every map, or the map of the selection.</summary>
        public Rectangle PrintArea
        {
            get
            {
                Rectangle area = PrintRange == PrintRange.Map && selection != null ? MapBounds(selection.Abstraction) : WorkspaceBounds;
                if (!area.IsEmpty)
                    area.Inflate(10, 10);
                return area;
            }
        }

        private void PaintPageGuides(Graphics g)
        {
            Rectangle area = PrintArea;
            if (area.IsEmpty)
                return;
            Rectangle[] pages = PrintPage.Pages(area, pageSettings.MarginBounds);
            using (Pen pen = new Pen(Color.CornflowerBlue, 1) { DashStyle = DashStyle.Dash })
                foreach (Rectangle page in PrintPage.ShowMultiPageGuides ? pages : new[] { pages[0] })
                    g.DrawRectangle(pen, page);
        }
    }
}
