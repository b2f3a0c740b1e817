using MitaVo;
using MitaVo.Localization;

namespace Veldevik.Common.MitaVo
{
    using MitaVo = global::MitaVo;
    /// <summary>
    /// Defines common mouse cursors.
    /// </summary>
    public static class KnownCursors
    {
        /// <summary>
        /// Gets the <see cref="Cursors.Hand"/>.
        /// </summary>
        public static Cursor Hand => MitaVo.Cursors.Hand;

        /// <summary>
        /// Gets the default cursor, which is <see cref="Arrow"/>.
        /// </summary>
        public static Cursor Default => Arrow;

        /// <summary>
        /// These properties forward to MitaVo.Cursors, so callers in this namespace use one
        /// entry point.
        /// </summary>
        public static Cursor Arrow => MitaVo.Cursors.Arrow;

        public static Cursor IBeam => MitaVo.Cursors.IBeam;

        public static Cursor SizeWE => MitaVo.Cursors.SizeWE;

        public static Cursor SizeNS => MitaVo.Cursors.SizeNS;

        public static Cursor Wait => MitaVo.Cursors.Wait;

        public static Cursor Cross => MitaVo.Cursors.Cross;

        public static Cursor QuestionArrow => MitaVo.Cursors.QuestionArrow;

        public static Cursor SizeNESW => MitaVo.Cursors.SizeNESW;

        public static Cursor SizeNWSE => MitaVo.Cursors.SizeNWSE;

        public static Cursor None => MitaVo.Cursors.None;

        public static Cursor HSplit => MitaVo.Cursors.HSplit;

        public static Cursor VSplit => MitaVo.Cursors.VSplit;

        public static Cursor LeftButton => MitaVo.Cursors.LeftButton;

        public static Cursor NoEntry => MitaVo.Cursors.NoEntry;

        public static Cursor MiddleButton => MitaVo.Cursors.MiddleButton;

        public static Cursor RightButton => MitaVo.Cursors.RightButton;

        public static Cursor Sizing => MitaVo.Cursors.Sizing;

        /// <summary>
        /// Watch and Wait are separate members of MitaVo.Cursors and are forwarded as is.
        /// </summary>
        public static Cursor Watch => MitaVo.Cursors.Watch;
    }
}
