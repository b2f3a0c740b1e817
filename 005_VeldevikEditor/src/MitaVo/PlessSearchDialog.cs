/*
 * Implements ISearchDialog without any visible UI. Execute reports OK without showing anything,
 * and Close, DoneSearch and EnsureVisible do nothing. Visibility, focus, owner form and font are
 * only stored. Each Toggle method passes one SearchOptions flag to ToggleSearchOption, which flips
 * it in the PlessSearchSettings instance that every dialog of this class shares unless
 * SearchSettings is overridden.
 */
using Veldevik.Drawing;
using Veldevik.Editor.TextSource.MitaVo;
using Veldevik.Syntax;
using MitaVo;
using MitaVo.Localization;

namespace Veldevik.Editor.MitaVo
{
	/// <summary>
	/// Describes a search dialog which does not offer rich set of features.
	/// </summary>
	public class PlessSearchDialog : DisposableObject, ISearchDialog
	{
		private static readonly bool ShowDebugLogs = false;

		/// <summary>
		/// One static instance backs SearchSettings for all dialogs. Its fields are static too, so
		/// option changes made through any dialog are seen by every other one.
		/// </summary>
		private static readonly ISearchSettings DefaultSearchSettings = new PlessSearchSettings();

		private bool visible;
		private Form? ownerForm;
		private Font? font;

		/// <inheritdoc/>
		public event HelpEventHandler? HelpRequested;

		/// <inheritdoc/>
		public virtual bool Visible
		{
			get => visible;

			set
			{
				// Setting the same value again returns early and leaves the field untouched.
				if (visible == value)
					return;
				visible = value;
			}
		}
		
		/// <inheritdoc/>
		public virtual bool IsFocused { get; set; }

		/// <inheritdoc/>
		public virtual Form? OwnerForm
		{
			get => ownerForm;
			set => ownerForm = value;
		}

		/// <inheritdoc/>
		public virtual Font Font
		{
			// While no font is set, or after null is assigned, the getter returns
			// AbstractControl.DefaultFont, so it never yields null.
			get => font ?? AbstractControl.DefaultFont;
			set => font = value;
		}

		/// <inheritdoc/>
		public virtual ISearchSettings SearchSettings => DefaultSearchSettings;

		/// <inheritdoc/>
		public virtual float Width { get; }

		/// <inheritdoc/>
		public void RaiseHelpRequested(HelpEventArgs e)
		{
			HelpRequested?.Invoke(this, e);
		}

		/// <inheritdoc/>
		public virtual void Close()
		{
		}

		/// <inheritdoc/>
		public virtual void DoneSearch(ISearch search)
		{
		}

		/// <inheritdoc/>
		public virtual void EnsureVisible(RectD rect)
		{
		}

		/// <inheritdoc/>
		public virtual DialogResult Execute(ISearch search, bool isModal, bool isReplace)
		{
			// Nothing is shown or searched; callers always get OK whatever the modal or replace
			// arguments are.
			return DialogResult.OK;
		}

		/// <inheritdoc/>
		public virtual DialogResult Execute(ISearch search, bool isModal, bool isReplace, IWin32Window owner)
		{
			// The owner window is ignored; the call is passed to the three-argument overload, so
			// it also returns OK.
			return Execute(search, isModal, isReplace);
		}

		/// <inheritdoc/>
		public virtual void ToggleHiddenText()
		{
			ToggleSearchOption(SearchOptions.SearchHiddenText);
		}

		/// <inheritdoc/>
		public virtual void ToggleMatchCase()
		{
			ToggleSearchOption(SearchOptions.CaseSensitive);
		}

		/// <inheritdoc/>
		public virtual void ToggleRegularExpressions()
		{
			ToggleSearchOption(SearchOptions.RegularExpressions);
		}

		/// <inheritdoc/>
		public virtual void ToggleSearchUp()
		{
			ToggleSearchOption(SearchOptions.BackwardSearch);
		}
		
		/// <inheritdoc/>
		public virtual void ToggleWholeWord()
		{
			ToggleSearchOption(SearchOptions.WholeWordsOnly);
		}

		/// <summary>
		/// Toggle the state of a given option in the search settings.
		/// </summary>
		/// <param name="opt">An option to be toggled.</param>
		protected virtual void ToggleSearchOption(SearchOptions opt)
		{
			// Toggling reads the flags, flips one bit and writes the result back. For example,
			// with CaseSensitive | WholeWordsOnly set, toggling CaseSensitive leaves
			// WholeWordsOnly, and toggling it again restores both.
			SearchOptions flags = this.SearchSettings.SearchOptions;
			if (flags.HasFlag(opt))
				flags &= ~opt;
			else
				flags |= opt;
			this.SearchSettings.SearchOptions = flags;
		}
	}
}
