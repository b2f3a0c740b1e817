/*
 * Holds the shared painter, creating a VsControlsPainterVS2017Blue on first read; assigning null
 * makes the next read create a new default.
 */
namespace Veldevik.Editor.MitaVo
{
    public static class VsControlsTheme
    {
        private static VsControlsPainter painter;

        public static VsControlsPainter Painter
        {
            get
            {
                return painter ??= new VsControlsPainterVS2017Blue();
            }

            set
            {
                painter = value;
            }
        }
    }
}
