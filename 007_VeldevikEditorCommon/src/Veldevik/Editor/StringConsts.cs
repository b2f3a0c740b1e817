namespace Veldevik.Editor
{
    /// <summary>
    /// Texts the WinForms editor shows.
    /// </summary>
    public static class StringConsts
    {
        /// <summary>
        /// Format string: {0} is filled with the line and {1} with the column.
        /// </summary>
        public const string StatusText = "Ln {0}  Col {1}";
        public const string StatusReadOnly = "Read only";
        public const string StatusModified = "Modified";
        public const string StatusOverwrite = "OVR";
        /// <summary>
        /// In menu captions '&amp;' marks the next letter as the access key. The default menu adds
        /// these items in this order.
        /// </summary>
        public const string MenuUndoCaption = "&Undo";
        public const string MenuRedoCaption = "&Redo";
        public const string MenuCutCaption = "Cu&t";
        public const string MenuCopyCaption = "&Copy";
        public const string MenuPasteCaption = "&Paste";
        public const string MenuDeleteCaption = "&Delete";
        public const string MenuSelectAllCaption = "Select &All";
        public const string DlgGotoCaption = "Go To Line";
        public const string DlgSearchCaption = "Find";
        public const string DlgReplaceCaption = "Replace";
        public const string OKCaption = "OK";
        public const string CancelCaption = "Cancel";
    }
}
