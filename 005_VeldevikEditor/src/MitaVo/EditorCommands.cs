/*
 * Builds toolbar buttons and Command objects for a fixed set of edit actions on a SyntaxEdit. Each
 * KnownCommand maps to a factory that returns a new Info holding text, tooltip, image and a
 * command factory. Initialize fills the built-in factories once; SetInfo and GetInfoFunc call it
 * first, so a replacement made through SetInfo is not overwritten later. AddCommand reads the
 * Info, adds an image button or a text-only button, and binds the Command built by the Info's
 * CreateCommandFunc. Each Command pairs an action with a can-execute check, and the action methods
 * repeat that check, so calling them directly on a read-only editor does nothing.
 */
using System;
using Veldevik.Common;
using Veldevik.Drawing;
using Veldevik.Editor.TextSource.MitaVo;
using MitaVo;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// Contains a set of predefined edit-related commands.
/// </summary>
public static class EditorCommands
{
    /// <summary>
    /// Verbatim string: the caption is the two characters backslash and t, shown as button text
    /// rather than a tab character.
    /// </summary>
    public static string CaptionPressTab = @"\t";

    public static string CaptionPressEnter = @"\n";

    /// <summary>
    /// Read each time a built-in Info factory runs, so changing this field affects Infos created
    /// afterwards.
    /// </summary>
    public static string ToolTipPressTab = "Insert Tab";

    public static string ToolTipPressEnter = "Insert Line Break";

    public static string ToolTipToggleOnScreenKeyboard = "Show/Hide On-Screen Keyboard";

    public static string ToolTipShowMoreActions = "More Actions";

    /// <summary>
    /// When null, or when it returns false, toggling is disabled, because CanToggleOnScreenKeyboard
    /// compares the result with true.
    /// </summary>
    public static Predicate<SyntaxEdit>? CanToggleOnScreenKeyboardOverride;

    /// <summary>
    /// Runs only after CanToggleOnScreenKeyboardOverride has returned true for the same editor.
    /// </summary>
    public static Action<SyntaxEdit>? ToggleOnScreenKeyboardOverride;

    public enum KnownCommand
    {
        Undo,

        Redo,

        Cut,

        Copy,

        Paste,

        Delete,

        SelectAll,

        PressTab,

        PressEnter,

        ToggleOnScreenKeyboard,

        ShowMoreActions,
    }

    /// <summary>
    /// Stores a factory per command rather than an Info, so each lookup builds a fresh Info that
    /// picks up the current caption and tooltip fields.
    /// </summary>
    private static EnumArray<KnownCommand, Func<Info?>?> data = new();

    /// <summary>
    /// Set at the start of Initialize, before the table is filled, so the built-ins are registered
    /// once.
    /// </summary>
    private static bool loaded;

    /// <summary>
    /// Describes one toolbar command; Text and Image are objects that AddCommand turns into a
    /// string and an SvgImage.
    /// </summary>
    public class Info
    {
        /// <summary>
        /// Gets or sets func to create command.
        /// </summary>
        public Func<SyntaxEdit, Command?>? CreateCommandFunc
        {
            get;
            set;
        }

        public Info()
        {
        }

        public Info(object text)
        {
            Text = text;
        }

        public Info(object text, object image)
        {
            Text = text;
            Image = image;
        }

        /// <summary>
        /// Gets or sets text.
        /// </summary>
        public virtual object? Text
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets tool tip.
        /// </summary>
        public virtual object? ToolTip
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets image.
        /// </summary>
        public virtual object? Image
        {
            get; set;
        }

        /// <summary>
        /// Same as assigning ToolTip; AddCommand later passes it on as a string.
        /// </summary>
        public void SetToolTip(object? toolTip)
        {
            ToolTip = toolTip;
        }
    }

    public static void AddCommand(
        ToolBar toolBar,
        KnownCommand index,
        SyntaxEdit edit)
    {
        // A null toolbar adds nothing; a null Info, such as after SetInfo with a null factory,
        // also adds nothing.
        if (toolBar is null)
            return;
        var info = GetInfo(index);
        if (info is not null)
        {
            var toolTip = info.ToolTip;
            SpeedButton speedButton;

            // Only an SvgImage is used as an image; any other Image value, or none, gives a
            // text-only button.
            if (info.Image is SvgImage svgImage)
            {
                speedButton = toolBar.AddSpeedBtnCore(
                    info.Text?.ToString(),
                    svgImage,
                    toolTip?.ToString());
            }
            else
            {
                speedButton = toolBar.AddSpeedBtnCore(
                    info.Text?.ToString(),
                    null,
                    toolTip?.ToString());
                // Hides the image area and shows the caption, so a command like PressTab appears
                // as its text.
                speedButton.ImageVisible = false;
                speedButton.TextVisible = true;
            }

            // Calls GetInfo again, so the factory runs a second time; if that Info has no
            // CreateCommandFunc the button gets a null command.
            var cmd = CreateCommand(index, edit);
            speedButton.Command = cmd;
        }
    }

    public static void AddPressCharCommand(
        ToolBar toolBar,
        char c,
        SyntaxEdit edit)
    {
        if (toolBar is null)
            return;
        // The button is labelled by the character itself, and its command inserts that character
        // unless the editor is read-only.
        var speedButton = toolBar.AddCharBtnCore(c);
        var cmd = CreatePressCharCommand(edit, c);
        speedButton.Command = cmd;
    }

    public static Command? CreateCommand(KnownCommand index, SyntaxEdit edit)
    {
        var info = GetInfo(index);
        // Returns null when the command has no Info or the Info has no factory.
        if (info?.CreateCommandFunc is not null)
            return info.CreateCommandFunc(edit);
        return null;
    }

    public static Command? CreateShowContextMenuCommand(SyntaxEdit edit)
    {
        return new Command(
            () =>
            {
                edit.ShowContextMenu();
            },
            () => edit.HasContextMenu);
    }

    public static Command? CreateToggleOnScreenKeyboardCommand(SyntaxEdit edit)
    {
        return new Command(
            () =>
            {
                ToggleOnScreenKeyboard(edit);
            },
            () => CanToggleOnScreenKeyboard(edit));
    }

    public static Command? CreateUndoCommand(SyntaxEdit edit)
    {
        return new Command(
            () =>
            {
                Undo(edit);
            },
            () => CanUndo(edit));
    }

    public static Command? CreatePressEnterCommand(SyntaxEdit edit)
    {
        return new Command(
            () =>
            {
                PressEnter(edit);
            },
            () => CanPressChar(edit));
    }

    public static Command? CreatePressTabCommand(SyntaxEdit edit)
    {
        return new Command(
            () =>
            {
                PressTab(edit);
            },
            () => CanPressChar(edit));
    }

    public static Command? CreateRedoCommand(SyntaxEdit edit)
    {
        return new Command(
            () =>
            {
                Redo(edit);
            },
            () => CanRedo(edit));
    }

    public static Command? CreateCutCommand(SyntaxEdit edit)
    {
        return new Command(
            () =>
            {
                Cut(edit);
            },
            () => CanCut(edit));
    }

    public static Command? CreateCopyCommand(SyntaxEdit edit)
    {
        return new Command(
            () =>
            {
                Copy(edit);
            },
            () => CanCopy(edit));
    }

    public static Command? CreatePasteCommand(SyntaxEdit edit)
    {
        return new Command(
            () =>
            {
                Paste(edit);
            },
            () => CanPaste(edit));
    }

    public static Command? CreatePressCharCommand(SyntaxEdit edit, char c)
    {
        return new Command(
            () =>
            {
                // The character is captured per command, so one helper serves every character
                // button.
                PressChar(edit, c);
            },
            () => CanPressChar(edit));
    }

    public static Command? CreateDeleteCommand(SyntaxEdit edit)
    {
        return new Command(
            () =>
            {
                Delete(edit);
            },
            () => CanDelete(edit));
    }

    public static Command? CreateSelectAllCommand(SyntaxEdit edit)
    {
        return new Command(
            () =>
            {
                // No can-execute delegate is passed, matching SelectAll's lack of any check.
                SelectAll(edit);
            });
    }

    /// <summary>
    /// Sets info of given <see cref="KnownCommand"/>.
    /// </summary>
    public static void SetInfo(KnownCommand index, Func<Info?>? func)
    {
        // Initializing first keeps the built-in fill from replacing this entry later; a null func
        // removes the command.
        Initialize();
        data[index] = func;
    }

    /// <summary>
    /// Gets info of given <see cref="KnownCommand"/>.
    /// </summary>
    public static Func<Info?>? GetInfoFunc(KnownCommand index)
    {
        Initialize();
        return data[index];
    }

    /// <summary>
    /// Gets info of given <see cref="KnownCommand"/>.
    /// </summary>
    public static Info? GetInfo(KnownCommand index)
    {
        // Builds a new Info on every call; changes made to the returned object are not kept.
        return GetInfoFunc(index)?.Invoke();
    }

    public static SvgImage? GetImage(KnownCommand index)
    {
        return GetInfo(index)?.Image as SvgImage;
    }

    public static string? GetText(KnownCommand index)
    {
        Initialize();
        // Repeats GetInfo's lookup and returns only the caption, or null when there is no Info or
        // no Text.
        var res = data[index]?.Invoke();
        if (res is null)
            return null;
        return res.Text?.ToString();
    }

    /// <summary>
    /// Initializes built-in commands.
    /// </summary>
    public static void Initialize()
    {
        if (loaded)
            return;
        loaded = true;

        // ShowMoreActions and ToggleOnScreenKeyboard have an image and a tooltip but no Text, so
        // their buttons show only the image.
        data[KnownCommand.ShowMoreActions] = () =>
        {
            return new Info()
            {
                ToolTip = ToolTipShowMoreActions,
                Image = KnownSvgImages.ImgMoreActions,
                CreateCommandFunc = CreateShowContextMenuCommand,
            };
        };

        data[KnownCommand.ToggleOnScreenKeyboard] = () =>
        {
            return new Info()
            {
                ToolTip = ToolTipToggleOnScreenKeyboard,
                Image = KnownSvgImages.ImgKeyboard,
                CreateCommandFunc = CreateToggleOnScreenKeyboardCommand,
            };
        };

        // PressTab and PressEnter have captions and no image, so AddCommand shows them as text
        // buttons.
        data[KnownCommand.PressTab] = () =>
        {
            return new Info(CaptionPressTab)
            {
                ToolTip = ToolTipPressTab,
                CreateCommandFunc = CreatePressTabCommand,
            };
        };

        data[KnownCommand.PressEnter] = () =>
        {
            return new Info(CaptionPressEnter)
            {
                ToolTip = ToolTipPressEnter,
                CreateCommandFunc = CreatePressEnterCommand,
            };
        };

        data[KnownCommand.Undo] = () =>
        {
            return new Info(StringConsts.MenuUndoCaption, KnownSvgImages.ImgUndo)
            {
                CreateCommandFunc = CreateUndoCommand,
            };
        };

        data[KnownCommand.Redo] = () =>
        {
            return new Info(StringConsts.MenuRedoCaption, KnownSvgImages.ImgRedo)
            {
                CreateCommandFunc = CreateRedoCommand,
            };
        };

        data[KnownCommand.Cut] = () =>
        {
            return new Info(StringConsts.MenuCutCaption, KnownSvgImages.ImgCut)
            {
                CreateCommandFunc = CreateCutCommand,
            };
        };

        data[KnownCommand.Copy] = () =>
        {
            return new Info(StringConsts.MenuCopyCaption, KnownSvgImages.ImgCopy)
            {
                CreateCommandFunc = CreateCopyCommand,
            };
        };

        data[KnownCommand.Paste] = () =>
        {
            return new Info(StringConsts.MenuPasteCaption, KnownSvgImages.ImgPaste)
            {
                CreateCommandFunc = CreatePasteCommand,
            };
        };

        // Delete and SelectAll have no image either, so they also become text buttons.
        data[KnownCommand.Delete] = () =>
        {
            return new Info(StringConsts.MenuDeleteCaption)
            {
                CreateCommandFunc = CreateDeleteCommand,
            };
        };

        data[KnownCommand.SelectAll] = () =>
        {
            return new Info(StringConsts.MenuSelectAllCaption)
            {
                CreateCommandFunc = CreateSelectAllCommand,
            };
        };
    }

    public static bool CanUndo(SyntaxEdit edit)
    {
        return edit.Source.CanUndo();
    }

    public static bool CanPressChar(SyntaxEdit edit)
    {
        // Only the editor-wide ReadOnly flag counts here; a read-only line at the caret does not
        // block typing, Enter or Tab.
        return !edit.ReadOnly;
    }

    public static void PressChar(SyntaxEdit edit, char c)
    {
        if (!CanPressChar(edit))
            return;
        edit.PressChar(c);
    }

    public static void Undo(SyntaxEdit edit)
    {
        if (!CanUndo(edit))
            return;
        edit.Source.Undo(false);
    }

    public static bool IsReadOnly(SyntaxEdit edit)
    {
        // True when the whole editor is read-only or when the line holding the caret (Position.Y)
        // is marked read-only.
        return edit.ReadOnly || edit.Source.LineIsReadonly(edit.Position.Y);
    }

    public static bool CanRedo(SyntaxEdit edit)
    {
        return edit.Source.CanRedo();
    }

    public static void Redo(SyntaxEdit edit)
    {
        if (!CanRedo(edit))
            return;
        edit.Source.Redo();
    }

    public static bool CanCut(SyntaxEdit edit)
    {
        // Cut, Paste and Delete require both a selection that allows the action and a writable
        // caret line.
        return edit.Selection.CanCut() && !IsReadOnly(edit);
    }

    public static bool CanCopy(SyntaxEdit edit)
    {
        return edit.Selection.CanCopy();
    }

    public static bool CanPaste(SyntaxEdit edit)
    {
        return edit.Selection.CanPaste() && !IsReadOnly(edit);
    }

    public static bool CanDelete(SyntaxEdit edit)
    {
        return edit.Selection.CanDelete() && !IsReadOnly(edit);
    }

    public static void Cut(SyntaxEdit edit)
    {
        if (!CanCut(edit))
            return;
        edit.Selection.Cut();
    }

    public static void Copy(SyntaxEdit edit)
    {
        if (!CanCopy(edit))
            return;
        edit.Selection.Copy();
    }

    public static void Paste(SyntaxEdit edit)
    {
        if (!CanPaste(edit))
            return;
        edit.Selection.Paste();
    }

    public static void Delete(SyntaxEdit edit)
    {
        if (!CanDelete(edit))
            return;
        // Removes text to the right, the forward-delete path, not a backspace.
        edit.Selection.DeleteRight();
    }

    public static void SelectAll(SyntaxEdit edit)
    {
        // Runs without any check, so it works even on a read-only editor.
        edit.Selection.SelectAll();
    }

    public static bool CanToggleOnScreenKeyboard(SyntaxEdit edit)
    {
        // Comparing with true turns a missing override (null) into false.
        return CanToggleOnScreenKeyboardOverride?.Invoke(edit) == true;
    }

    public static void ToggleOnScreenKeyboard(SyntaxEdit edit)
    {
        if (!CanToggleOnScreenKeyboard(edit))
            return;
        ToggleOnScreenKeyboardOverride?.Invoke(edit);
    }

    public static void PressEnter(SyntaxEdit edit)
    {
        if (CanPressChar(edit))
        {
            // Enter goes through Selection.NewLine rather than PressChar, so the line break is not
            // passed to the editor as a character.
            edit.Selection.NewLine();
        }
    }

    public static void PressTab(SyntaxEdit edit)
    {
        if (CanPressChar(edit))
        {
            edit.Selection.ProcessTab();
        }
    }
}
