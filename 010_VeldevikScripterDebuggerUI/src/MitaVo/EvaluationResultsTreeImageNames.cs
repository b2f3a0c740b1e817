namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Contains names of images for treeview used with evaluation results.
    /// </summary>
    public static class EvaluationResultsTreeImageNames
    {
        /// <summary>
        /// Error.
        /// </summary>
        public const string Error = "Error";

        /// <summary>
        /// Field (public).
        /// </summary>
        public const string FieldPublic = "FieldPublic";

        /// <summary>
        /// Field (private).
        /// </summary>
        public const string FieldPrivate = "FieldPrivate";

        /// <summary>
        /// Field (protected).
        /// </summary>
        public const string FieldProtected = "FieldProtected";

        /// <summary>
        /// Field (internal).
        /// </summary>
        public const string FieldInternal = "FieldInternal";

        /// <summary>
        /// Property (public).
        /// </summary>
        public const string PropertyPublic = "PropertyPublic";

        /// <summary>
        /// Property (private).
        /// </summary>
        public const string PropertyPrivate = "PropertyPrivate";

        /// <summary>
        /// Property (protected).
        /// </summary>
        public const string PropertyProtected = "PropertyProtected";

        /// <summary>
        /// Property (internal).
        /// </summary>
        public const string PropertyInternal = "PropertyInternal";

        /// <summary>
        /// Static members.
        /// </summary>
        public const string StaticMembers = "StaticMembers";

        /// <summary>
        /// Evaluating.
        /// </summary>
        public const string Evaluating = "Evaluating";
    }
}
