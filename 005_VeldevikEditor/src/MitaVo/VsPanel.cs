/*
 * Panel that paints its background with the painter AuiDlgSearch.GetPainter returns for it. It
 * always passes ControlState.Normal, the only state PaintPanelBackground accepts without throwing.
 */
using System.ComponentModel;

using Veldevik.Common;
using MitaVo;

namespace Veldevik.Editor.MitaVo
{
    [DesignerCategory("Code")]
    [ToolboxItem(false)]
    public class VsPanel : Panel, IVsControlResourceConsumer
    {
        public VsPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint, value: true);
        }

        /// <summary>
        /// Storage for whatever provider is assigned through the interface; this class does not
        /// read it.
        /// </summary>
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
            return ControlState.Normal;
        }
    }
}
