using System.Drawing;
using MitaVo;
using Veldevik.Editor.MitaVo;
using Veldevik.Syntax;
using Veldevik.Syntax.CodeCompletion;
using Xunit;

namespace VeldevikEditorCompletion.Tests;

public class CompletionBoxTests
{
    private static readonly CodeCompletionCategory Methods = new("m", "Methods", "Methods", null, null);
    private static readonly CodeCompletionCategory Properties = new("p", "Properties", "Properties", null, null);

    // "x.Wr;" with the request covering "Wr".
    private static (SyntaxEdit Edit, AuiCategorizedCodeCompletionBox Box) Show(ListMembers items, SyntaxEdit? edit = null)
    {
        edit ??= new SyntaxEdit { Text = "x.Wr;" };
        // The span from (2, 0) to (4, 0) covers "Wr", which the chosen item replaces.
        edit.ExecuteCodeCompletion(new() { Provider = items, NeedShow = true, StartPosition = new Point(2, 0), EndPosition = new Point(4, 0) });
        return (edit, (AuiCategorizedCodeCompletionBox)edit.CodeCompletionBox);
    }

    private static ListMembers Items(params (string Name, CodeCompletionCategory? Category)[] items)
    {
        var result = new ListMembers();
        result.AddRange(items.Select(x => new ListMember { Name = x.Name, Category = x.Category }));
        return result;
    }

    private static string[] Shown(AuiCategorizedCodeCompletionBox box) => ((CategorizedCompletionListBox)box.ListBox).Items.Select(x => x.Name).ToArray();

    private static AbstractControl? FilterBar(AuiCategorizedCodeCompletionBox box) => box.Controls.OfType<AuiCodeCompletionBoxCategoryFilterToolStrip>().SingleOrDefault();

    [Fact]
    public void TheCategorizedBoxShowsTheItemsFiltersThemByCategoryAndInsertsTheChosenOne()
    {
        var (edit, box) = Show(Items(("WriteLine", Methods), ("Width", Properties), ("Write", Methods)));
        Assert.True(box.Visible);
        // Items appear in the order the provider gives, not sorted.
        Assert.Equal(["WriteLine", "Width", "Write"], Shown(box));

        var bar = (ToolBar)FilterBar(box)!;
        // One button per category, in the order each category first appears.
        Assert.Equal(["Methods", "Properties"], bar.Controls.Select(x => x.Text));
        ((Control)bar.Controls[0]).PerformClick();
        Assert.Equal([Methods], box.CategoriesIncludedInFilter);
        Assert.Equal(["WriteLine", "Write"], Shown(box));

        // In the filtered list, index 1 is "Write".
        box.ListBox.SelectedIndex = 1;
        ((Control)box.ListBox).PerformKeyPress('\r');
        Assert.False(box.Visible);
        Assert.Equal("x.Write;", edit.Text);
    }

    [Fact]
    public void FilterButtonsToggleAndAShowStartsFromTheDefaultFilter()
    {
        var items = Items(("Count", Properties), ("Add", Methods));
        var (edit, box) = Show(items);
        var bar = (ToolBar)FilterBar(box)!;
        ((Control)bar.Controls[1]).PerformClick();
        ((Control)bar.Controls[0]).PerformClick();
        ((Control)bar.Controls[1]).PerformClick();
        Assert.Equal(["Count"], Shown(box));

        // Escape closes without inserting; the next show drops the filter left from this one.
        ((Control)box.ListBox).PerformKeyPress((char)27);
        Assert.Equal("x.Wr;", edit.Text);
        Show(items, edit);
        // A null filter means every category is shown.
        Assert.Null(box.CategoriesIncludedInFilter);

        // The predicate chooses the starting filter on each show.
        box.DefaultCategoriesIncludedInFilterPredicate = x => x == Methods;
        Show(items, edit);
        Assert.Equal(["Add"], Shown(box));
    }

    [Fact]
    public void TypingACompletionCharAsksTheParserAndItsInsertTextPutsTheCaretAtItsCaretSymbol()
    {
        // The first '<' stands outside any element: nothing to offer. '>' offers the closing tag.
        var edit = new SyntaxEdit { Lexer = new Veldevik.Syntax.Parsers.Advanced.XmlParserWithSchema() };
        foreach (char c in "<item>")
            edit.PressChar(c);
        var box = (AuiCategorizedCodeCompletionBox)edit.CodeCompletionBox;
        Assert.True(box.Visible);
        ((Control)box.ListBox).PerformKeyPress('\t');
        Assert.Equal("<item></item>", edit.Text);
        // The caret ends between the tags, at column 6, rather than at the end of the inserted
        // text.
        Assert.Equal(new Point(6, 0), edit.Position);
        // One undo removes the whole completion.
        edit.Source.Undo(false);
        Assert.Equal("<item>", edit.Text);
    }

    [Fact]
    public void CharactersTypedWhileTheBoxIsOpenGoIntoTheEditorAndSelectTheItemThatStartsWithThem()
    {
        const string xsd = """
            <xs:schema xmlns:xs="http://www.w3.org/2001/XMLSchema">
              <xs:element name="book"/>
              <xs:element name="magazine"/>
            </xs:schema>
            """;
        var parser = new Veldevik.Syntax.Parsers.Advanced.XmlParserWithSchema { Schema = System.Xml.Schema.XmlSchema.Read(new StringReader(xsd), null) };
        var edit = new SyntaxEdit { Lexer = parser };
        edit.PressChar('<');
        var box = (AuiCategorizedCodeCompletionBox)edit.CodeCompletionBox;
        // The first element of the schema is preselected.
        Assert.Equal("book", box.ListBox.SelectedItem?.Name);
        ((Control)box.ListBox).PerformKeyPress('m');
        ((Control)box.ListBox).PerformKeyPress('a');
        // Typed characters go into the text, and the list selects the first item that starts with
        // them.
        Assert.Equal(("<ma", "magazine"), (edit.Text, box.ListBox.SelectedItem?.Name));
        ((Control)box.ListBox).PerformKeyPress('\r');
        // The typed "ma" is replaced by the full name, and the closing tag is added.
        Assert.Equal("<magazine></magazine>", edit.Text);
    }
}
