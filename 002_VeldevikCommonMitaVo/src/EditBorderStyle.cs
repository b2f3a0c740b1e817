using MitaVo;

namespace Veldevik.Common.MitaVo
{
    /// <summary>
    /// Determines how SyntaxEdit will appear and behave.
    /// </summary>
    public enum EditBorderStyle
    {
        /// <summary>
        /// No border.
        /// </summary>
        None,

        /// <summary>
        /// Fixed3D border.
        /// </summary>
        Fixed3D,

        /// <summary>
        /// FixedSingle border.
        /// </summary>
        FixedSingle,

        /// <summary>
        /// System border.
        /// </summary>
        System,

        /// <summary>
        /// Custom border.
        /// </summary>
        Custom,
    }
}
