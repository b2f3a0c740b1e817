/*
 * Grid-based panel that paints its background through the painter AuiDlgSearch.GetPainter returns
 * for it, always in ControlState.Normal. That is the only state PaintPanelBackground accepts
 * without throwing.
 */
using System.ComponentModel;

using Veldevik.Common;
using Veldevik.Drawing;
using MitaVo;

namespace Veldevik.Editor.MitaVo
{
    [DesignerCategory("Code")]
    [ToolboxItem(false)]
    public class VsTableLayoutPanel : Grid, IVsControlResourceConsumer
    {
        public VsTableLayoutPanel()
        {
            // Enables user painting and optimized double buffering, so OnPaint below draws the
            // whole background.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.CacheText | ControlStyles.OptimizedDoubleBuffer, value: true);
        }

        IVsControlResourceProvider IVsControlResourceConsumer.ResourceProvider { get; set; }

        protected VsControlsPainter Painter
        {
            get
            {
                return AuiDlgSearch.GetPainter(this);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Painter.PaintPanelBackground(GetState(), e.Graphics, ClientRectangle);
        }

        private ControlState GetState()
        {
            // Must stay exactly Normal, because PaintPanelBackground throws for every other state.
            return ControlState.Normal;
        }
    }
}
