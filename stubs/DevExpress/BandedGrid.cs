// Stand-in for DevExpress.XtraGrid.Views.BandedGrid: a grid view whose columns sit under a tree of bands. The inner
// grid shows each column under the captions of its bands, one line a band, in the order of the band tree; the
// columns of a hidden band are not shown.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBand
    {
        private string caption;
        private bool visible = true;

        /// <summary>
        /// In this stub a band can only be created through a collection's Add, whereas DevExpress
        /// also lets code create a GridBand with new and add it to a collection.
        /// </summary>
        internal GridBand(BandedGridView view, GridBand parentBand)
        {
            View = view;
            ParentBand = parentBand;
            Children = new GridBandCollection(view, this);
        }

        public BandedGridView View { get; }

        public GridBand ParentBand { get; }

        public GridBandCollection Children { get; }

        public string Caption
        {
            get => caption;
            set
            {
                caption = value;
                View.LayoutChanged();
            }
        }

        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                View.LayoutChanged();
            }
        }

        internal bool IsShown => Visible && (ParentBand == null || ParentBand.IsShown);

        internal IEnumerable<string> CaptionPath =>
            (ParentBand == null ? Enumerable.Empty<string>() : ParentBand.CaptionPath).Concat(new[] { Caption ?? string.Empty });

        internal IEnumerable<GridBand> Tree => new[] { this }.Concat(Children.SelectMany(child => child.Tree));
    }

    public class GridBandCollection : IEnumerable<GridBand>
    {
        private readonly List<GridBand> bands = new List<GridBand>();
        private readonly BandedGridView view;
        private readonly GridBand parentBand;

        internal GridBandCollection(BandedGridView view, GridBand parentBand)
        {
            this.view = view;
            this.parentBand = parentBand;
        }

        public int Count => bands.Count;

        public GridBand Add()
        {
            var band = new GridBand(view, parentBand);
            bands.Add(band);
            view.LayoutChanged();
            return band;
        }

        public void Clear()
        {
            bands.Clear();
            view.LayoutChanged();
        }

        public IEnumerator<GridBand> GetEnumerator()
        {
            return bands.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class BandedGridColumn : GridColumn
    {
        private GridBand ownerBand;

        public GridBand OwnerBand
        {
            get => ownerBand;
            set
            {
                ownerBand = value;
                if (value != null && !value.View.Columns.Contains(this))
                {
                    value.View.Columns.Add(this);
                }
            }
        }

        internal List<string> CaptionPath
        {
            get
            {
                var path = ownerBand == null ? new List<string>() : ownerBand.CaptionPath.Where(c => c.Length > 0).ToList();
                if (!string.IsNullOrEmpty(Caption) && path.LastOrDefault() != Caption)
                {
                    path.Add(Caption);
                }
                if (path.Count == 0)
                {
                    path.Add(FieldName);
                }
                return path;
            }
        }

        public override string GetCaption()
        {
            return string.Join(" / ", CaptionPath);
        }
    }

    public class BandedGridView : Grid.GridView
    {
        public BandedGridView()
        {
            Bands = new GridBandCollection(this, null);
        }

        public GridBandCollection Bands { get; }

        public override IEnumerable<GridColumn> VisibleColumns
        {
            get
            {
                var order = Bands.SelectMany(band => band.Tree).ToList();
                return base.VisibleColumns
                    .Select((c, i) => new { Column = c, Band = (c as BandedGridColumn)?.OwnerBand, Index = i })
                    .Where(x => x.Band == null || x.Band.IsShown)
                    .OrderBy(x => x.Band == null ? -1 : order.IndexOf(x.Band)).ThenBy(x => x.Index)
                    .Select(x => x.Column).ToList();
            }
        }

        protected override bool HeadersVisible => Bands.Count > 0 || base.HeadersVisible;

        protected override void OnGridControlChanged()
        {
            base.OnGridControlChanged();
            var grid = GridControl.InnerGrid;
            grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.ColumnAdded += (s, e) =>
            {
                var column = e.Column.Tag as BandedGridColumn;
                if (GridControl.MainView != this || column == null)
                {
                    return;
                }
                var path = column.CaptionPath;
                // DevExpress draws each band as its own header cell spanning its columns. This
                // stub instead writes the band captions into every column's header, so a band over
                // three columns repeats its caption three times.
                e.Column.HeaderText = string.Join("\n", path);
                var font = grid.ColumnHeadersDefaultCellStyle.Font ?? grid.Font;
                var height = TextRenderer.MeasureText(e.Column.HeaderText, font, new Size(e.Column.Width - 6, int.MaxValue),
                    TextFormatFlags.WordBreak).Height + 10;
                if (e.Column.Index == 0 || grid.ColumnHeadersHeight < height)
                {
                    grid.ColumnHeadersHeight = height;
                }
            };
        }
    }
}
