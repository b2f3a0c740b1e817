using System;
using System.Linq;
using MitaVo;
using Veldevik.Drawing;
using Veldevik.Syntax.CodeCompletion;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The base of the code completion popups: a header with the filter box above the list of a
/// provider's items; it belongs to the control (the editor) it pops up over. Enter or Tab in the
/// list inserts the chosen item into the editor, Escape closes the box; other characters typed in
/// the list go into the editor and select the first item that starts with the typed word.
/// </summary>
public abstract class AuiCodeCompletionBox : Control, ICodeCompletionBox
{
    private readonly TabControl tabs = new();

    protected AuiCodeCompletionBox(Control owner)
    {
        Container = owner;
        Visible = false;
        CompletionEdit.Parent = this;
        ListBox = CreateCodeCompletionListBox();
        if (ListBox is AbstractControl list)
        {
            list.Parent = this;
            list.KeyPress += (s, e) =>
            {
                e.Handled = true;
                if (e.KeyChar is '\r' or '\t' or (char)27)
                    Close(e.KeyChar != (char)27);
                else if (Container is SyntaxEdit edit)
                    SelectStartingWith(edit.TypeIntoCompletion(e.KeyChar));
            };
        }
    }

    /// <summary>
    /// Gets the control the box belongs to.
    /// </summary>
    public Control Container { get; }

    public Control PopupControl => this;

    public CompletionEditPanel CompletionEdit { get; } = new();

    public ICompletionListBox ListBox { get; }

    public ICodeCompletionProvider? Provider { get; private set; }

    public SizeD MinimumSize { get; set; }

    public SizeD MaximumSize { get; set; }

    public virtual Color CodeCompletionBorderColor => EditConsts.DefaultCodeCompletionBorderColor;

    public virtual float CodeCompletionBorderThickness => EditConsts.DefaultCodeCompletionBorderThickness;

    public virtual bool IsFocused => Focused || ListBox is AbstractControl { Focused: true };

    public virtual bool SupportsTabs => true;

    public abstract CodeCompletionBoxPainter Painter { get; set; }

    protected virtual TabControl Tabs => tabs;

    public virtual bool ContainsControl(Control control) => control == this || control.Parent == this;

    public void Show(ICodeCompletionProvider provider, PointD position)
    {
        SetProvider(provider);
        DoShow(position);
    }

    /// <summary>
    /// Hides the box and gives the focus back to the editor; with accept, the editor inserts the
    /// chosen item.
    /// </summary>
    public void Close(bool accept)
    {
        Visible = false;
        Container.SetFocus();
        if (accept && ListBox.SelectedItem is { } item)
            (Container as SyntaxEdit)?.InsertCompletion(item);
    }

    protected virtual void DoShow(PointD position)
    {
        Location = position;
        Visible = true;
        ListBox.SelectedIndex = 0;
        (ListBox as AbstractControl)?.SetFocus();
    }

    /// <summary>
    /// Selects the first item shown whose name starts with the word, if any.
    /// </summary>
    private void SelectStartingWith(string word)
    {
        int index = ListBox.Items.ToList().FindIndex(x => x.Name.StartsWith(word, StringComparison.OrdinalIgnoreCase));
        if (index >= 0)
            ListBox.SelectedIndex = index;
    }

    protected virtual void SetProvider(ICodeCompletionProvider provider) => Provider = ListBox.Provider = provider;

    protected abstract ICompletionListBox CreateCodeCompletionListBox();
}
