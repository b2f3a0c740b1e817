using System;

using Veldevik.Common;
using MitaVo;
using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo
{
    /// <summary>
    /// Displays a dialog box that allows the user to enter a line number to go to.
    /// </summary>
    public class AuiDlgGoto : IGotoLineDialog
    {
        /// <inheritdoc/>
        public event HelpEventHandler? HelpRequested;

        /// <inheritdoc />
        public Font? Font { get; set; }

        /// <summary>
        /// Gets a value indicating whether this dialog uses asynchronous execution via
        /// <see cref="ExecuteAsync"/> method instead of <c>Execute</c> methods to execute.
        /// </summary>
        public bool UseAsync => true;

        /// <inheritdoc/>
        public void ExecuteAsync(
            object? sender,
            int lines,
            int line,
            IWin32Window owner,
            Action<int> onApply)
        {
            // Captions are read once per call and captured by the configure callback below.
            string sDlgGotoCaption = StringConsts.DlgGotoCaption;
            string sEnterNewLineCaption = StringConsts.EnterNewLineCaption;
            string sOKCaptionGotoDlg = StringConsts.OKCaptionGotoDlg;
            string sCancelCaptionGotoDlg = StringConsts.CancelCaptionGotoDlg;

            // An owner that is not a Control is passed on as null. onApply is handed to
            // ShowDialogGoToLine, which decides when to call it.
            TextBoxUtils.ShowDialogGoToLine(
                lines,
                line,
                owner as Control,
                onApply,
                prm =>
                {
                    prm.Title = sDlgGotoCaption;
                    prm.Message = sEnterNewLineCaption;
                    prm.AcceptButtonText = sOKCaptionGotoDlg;
                    prm.CancelButtonText = sCancelCaptionGotoDlg;
                });
        }

        /// <inheritdoc/>
        public DialogResult Execute(
            object? sender,
            int lines,
            ref int line)
        {
            // The synchronous path leaves line unchanged and always returns OK. UseAsync is true,
            // so ExecuteAsync shows the dialog.
            return DialogResult.OK;
        }

        /// <inheritdoc/>
        public DialogResult Execute(
            object? sender,
            int lines,
            ref int line,
            IWin32Window owner)
        {
            return DialogResult.OK;
        }

        /// <summary>
        /// Raises HelpRequested with empty arguments and does nothing when no handler is attached.
        /// </summary>
        internal void RaiseHelpRequested()
        {
            HelpRequested?.Invoke(this, new HelpEventArgs());
        }
    }
}
