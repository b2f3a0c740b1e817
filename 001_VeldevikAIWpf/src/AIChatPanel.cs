using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Veldevik.AI.Common;
using Veldevik.AI.Common.Extensions;
using Veldevik.Common;
using Veldevik.Common.Wpf;
using Veldevik.Common.Wpf.Extensions;
using Veldevik.Editor.Wpf;

namespace Veldevik.AI.Wpf
{
    /// <summary>
    /// Panel with input controls and a browser control to display HTML.
    /// </summary>
    public class AIChatPanel : Grid
    {
        /// <summary>
        /// Specifies the source of the list of AI providers.
        /// </summary>
        public enum AiProviderListSource
        {
            /// <summary>
            /// Default predefined list.
            /// </summary>
            Default,

            /// <summary>
            /// Config file.
            /// </summary>
            ConfigFile,

            /// <summary>
            /// GitHub Copilot only provider.
            /// </summary>
            Copilot,
        }

        private readonly Button loginButton;
        private readonly Button modelButton;
        private readonly Button optionsButton;
        private readonly WebBrowser webBrowser;
        private readonly TextBox inputBox;
        private readonly WebBrowserAdapter adapter;
        private readonly AIChatWindowHelper chat;
        private readonly ContextMenu optionsMenu;

        private Exception? initException;
        private AIProviderItem? aiProviderItem;

        /// <summary>
        /// Initializes a new instance of the <see cref="AIChatPanel"/> class.
        /// </summary>
        public AIChatPanel()
        {
            // Rows are toolbar (auto), browser (fills the rest), a 5-pixel splitter, and a
            // 200-pixel input box. The splitter resizes the browser and input rows against each
            // other.
            RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition()
                { Height = new GridLength(1, GridUnitType.Star) });
            RowDefinitions.Add(new RowDefinition() { Height = new GridLength(5) });
            RowDefinitions.Add(new RowDefinition() { Height = new GridLength(200) });

            var stackPanel = new StackPanel() { Orientation = Orientation.Horizontal };

            Grid.SetRow(stackPanel, 0);

            loginButton = new Button()
            {
                Margin = new Thickness(5),
                HorizontalAlignment = HorizontalAlignment.Right,
                Content = AIProviderConsts.LoginButtonContent,
                ToolTip = AIProviderConsts.LoginButtonToolTip,
            };

            stackPanel.Children.Add(loginButton);

            modelButton = new Button
            {
                Margin = new Thickness(5),
                HorizontalAlignment = HorizontalAlignment.Right,
                Content = AIProviderConsts.ModelButtonContent,
                ToolTip = AIProviderConsts.ModelButtonToolTip,
                IsEnabled = false,
            };

            stackPanel.Children.Add(modelButton);

            optionsButton = new Button
            {
                Margin = new Thickness(5),
                HorizontalAlignment = HorizontalAlignment.Right,
                Content = AIProviderConsts.OptionsButtonContent,
                ToolTip = AIProviderConsts.OptionsButtonToolTip,
                IsEnabled = true,
                Visibility = Visibility.Collapsed,
            };

            stackPanel.Children.Add(optionsButton);

            Children.Add(stackPanel);

            // Virtual factory methods run inside this constructor, so an override runs before the
            // derived class's own constructor body.
            webBrowser = CreateWebBrowser();
            webBrowser.HorizontalAlignment = HorizontalAlignment.Stretch;
            webBrowser.VerticalAlignment = VerticalAlignment.Stretch;

            Grid.SetRow(webBrowser, 1);
            Children.Add(webBrowser);

            var gridSplitter = new GridSplitter
            {
                Height = 5,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Center,
                Background = new SolidColorBrush(Colors.LightGray),
                ShowsPreview = true,
            };

            Grid.SetRow(gridSplitter, 2);
            Children.Add(gridSplitter);

            inputBox = new TextBox
            {
                AcceptsReturn = true,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
                TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(5),
                VerticalAlignment = VerticalAlignment.Stretch,
                HorizontalAlignment = HorizontalAlignment.Stretch,
            };

            Grid.SetRow(inputBox, 3);
            Children.Add(inputBox);

            // Must come after webBrowser is assigned, because WebBrowser reads that field. The
            // chat helper in turn needs the adapter, so this order is fixed.
            adapter = CreateWebBrowserAdapter(WebBrowser);
            chat = CreateChatWindowHelper(adapter);

            // Exposes the chat helper's object to page script through window.external.
            WebBrowser.ObjectForScripting = chat.ObjectForScripting;

            WebBrowser.Loaded += (s, e) =>
            {
                SuppressScriptErrors(webBrowser, true);
            };

            // Input stays disabled until a login selects a provider.
            InputBox.IsEnabled = false;
            InputBox.Text = AIProviderConsts.DefaultPrompt;
            InputBox.SelectAll();

            // Starts collapsed and disabled. A successful login enables it but does not change its
            // visibility.
            ModelButton.Visibility = Visibility.Collapsed;

            ModelButton.Click += (s, e) =>
            {
                OnModelButtonClick();
            };

            InputBox.PreviewKeyDown += OnInputBoxPreviewKeyDown;
            loginButton.Click += OnLoginButtonClick;
            optionsButton.Click += OnOptionsButtonClick;

            var contextMenu = new ContextMenu();

            contextMenu.Add(AIProviderConsts.MenuItemRunPrompt, async () =>
            {
                await RunPrompt();
            });

            InputBox.ContextMenu = contextMenu;

            optionsMenu = new ContextMenu();
        }

        /// <summary>
        /// Gets or sets the source of the list of AI providers.
        /// </summary>
        public AiProviderListSource ProviderListSource { get; set; } =
            AiProviderListSource.Copilot;

        /// <summary>
        /// Called allows to cancel the operation by setting
        /// <see cref="CancelEventArgs.Cancel"/> to <c>true</c>.
        /// </summary>
        public event EventHandler<CancelEventArgs>? BeforeConnectButtonClick;

        /// <summary>
        /// Called allows to cancel the operation by setting
        /// <see cref="CancelEventArgs.Cancel"/> to <c>true</c>.
        /// </summary>
        public event EventHandler<CancelEventArgs>? BeforeRunPrompt;

        /// <summary>
        /// Called after running the prompt.
        /// </summary>
        public event EventHandler? AfterRunPrompt;

        /// <summary>
        /// Gets or sets a function that can fill provided list of code context and return
        /// the list.
        /// </summary>
        public Func<AISourceCodeContext[]>? GetCodeContextFunc { get; set; }

        /// <summary>
        /// Gets or sets function to get a response from AI.
        /// </summary>
        public GetAIResponseDelegate? GetAiResponseFunc { get; set; }

        /// <summary>
        /// Gets the web browser adapter.
        /// </summary>
        public WebBrowserAdapter BrowserAdapter => adapter;

        /// <summary>
        /// Gets the chat window helper.
        /// </summary>
        public AIChatWindowHelper ChatHelper => chat;

        /// <summary>
        /// Gets the context menu for the input box.
        /// </summary>
        public ContextMenu? InputContextMenu => InputBox.ContextMenu;

        /// <summary>
        /// Gets the button to login.
        /// </summary>
        public Button LoginButton => loginButton;

        /// <summary>
        /// Gets the select models button.
        /// </summary>
        public Button ModelButton => modelButton;

        /// <summary>
        /// Gets the options menu.
        /// </summary>
        public ContextMenu OptionsMenu => optionsMenu;

        /// <summary>
        /// Gets the options button.
        /// </summary>
        public Button OptionsButton => optionsButton;

        /// <summary>
        /// Gets the web browser.
        /// </summary>
        public WebBrowser WebBrowser => webBrowser;

        /// <summary>
        /// Gets the input box.
        /// </summary>
        public TextBox InputBox => inputBox;

        /// <summary>
        /// Gets the exception that occurred during the initialization.
        /// </summary>
        public Exception? InitException => initException;

        /// <summary>
        /// Gets AI provider containing selected AI model.
        /// </summary>
        public AIProviderItem? AiProvider => aiProviderItem;

        /// <summary>
        /// AI Providers list function.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GetAIProviderModelsDelegate? GetModels
        {
            get;
            set;
        }

        /// <summary>
        /// Suppress JS messages.
        /// </summary>
        public static void SuppressScriptErrors(WebBrowser webBrowser, bool hide)
        {
            // https://stackoverflow.com/questions/23098758/how-to-hide-or-suppress-script-errors-in-the-webbrowser-control-in-net

            try
            {
                // Reads the non-public ActiveXInstance property by reflection to reach the
                // underlying COM browser object. This is why the call is made from Loaded: the
                // null check covers the case where that object does not exist yet.
                var iWebBrowser2 = (dynamic)webBrowser.GetType().InvokeMember(
                    "ActiveXInstance",
                    System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.NonPublic |
                    System.Reflection.BindingFlags.GetProperty, null, webBrowser, Array.Empty<object>());

                if (iWebBrowser2 != null)
                {
                    // The member is bound late through dynamic, so a missing member or a COM
                    // failure throws here. The catch below swallows it, which makes suppressing
                    // script errors best effort.
                    iWebBrowser2.Silent = hide;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds custom prompt menu items defined in the
        /// <see cref="AIProviderConsts.CustomPrompts"/> to the input context menu.
        /// </summary>
        public virtual void AddCustomPromptMenuItems()
        {
            foreach (var prompt in AIProviderConsts.CustomPrompts)
            {
                AddCustomPromptMenuItem(prompt);
            }
        }

        /// <summary>
        /// Adds prompt menu item to the input context menu.
        /// </summary>
        public virtual MenuItem AddCustomPromptMenuItem(string prompt)
        {
            var header = string.Format(AIProviderConsts.MenuItemRunPromptTemplate, prompt);

            // Goes to whatever menu is currently on InputBox. Clicking the item replaces the input
            // text with the prompt and runs it.
            return InputContextMenu.Add(header, async () =>
            {
                await RunPrompt(prompt);
            });
        }

        /// <summary>
        /// Shows the welcome message, clear the browser.
        /// </summary>
        public virtual void ShowWelcomeMessage()
        {
            BrowserAdapter.TemplatedNavigateToString(
                AIProviderConsts.Welcome);
        }

        /// <summary>
        /// Executes the prompt line in the input box.
        /// </summary>
        public virtual async Task RunPrompt(string prompt)
        {
            // Overwrites anything the user has typed.
            InputBox.Text = prompt;
            await RunPrompt();
        }

        /// <summary>
        /// Called when user wants to edit the chat prompt.
        /// </summary>
        public virtual void EditChatPrompt()
        {
            var settings = new StringInputDialogOptions
            {
                IsMultiline = true,
            };

            var r = StringInputDialog.AskUserForText(
                null,
                AIProviderConsts.DialogTitleEditChatPrompt,
                AIPromptBuilder.ChatPromptTemplate,
                (dialog) =>
                {
                },
                settings);

            // A null result leaves the shared template unchanged.
            if (r != null)
            {
                // The template is a static member of AIPromptBuilder, so the change applies to
                // every panel.
                AIPromptBuilder.ChatPromptTemplate = r;
            }
        }

        /// <summary>
        /// Called when user wants to edit the code completion prompt.
        /// </summary>
        public virtual void EditCodeCompletionPrompt()
        {
            var settings = new StringInputDialogOptions
            {
                IsMultiline = true,
            };

            var r = StringInputDialog.AskUserForText(
                null,
                AIProviderConsts.DialogTitleCodeCompletionPrompt,
                AIPromptBuilder.CodeCompletionPromptTemplate,
                (dialog) =>
                {
                },
                settings);

            // A null result leaves the shared template unchanged.
            if (r != null)
            {
                AIPromptBuilder.CodeCompletionPromptTemplate = r;
            }
        }

        /// <summary>
        /// Called to add the menu item to edit the chat prompt.
        /// </summary>
        public virtual void AddOptionEditChatPrompt()
        {
            AddOptionItem(
                AIProviderConsts.DialogTitleEditChatPrompt + "...",
                EditChatPrompt);
        }

        /// <summary>
        /// Called to add all default menu items to the options menu.
        /// </summary>
        public virtual void AddDefaultOptionItems()
        {
            AddOptionEditChatPrompt();
        }

        /// <summary>
        /// Adds menu item to the options menu.
        /// </summary>
        public virtual void AddOptionItem(string header, Action onClick)
        {
            // The options button stays collapsed until the first item is added, and then stays
            // visible.
            OptionsButton.Visibility = Visibility.Visible;
            OptionsMenu.Add(header, onClick);
        }

        /// <summary>
        /// Creates the web browser control.
        /// </summary>
        protected virtual WebBrowser CreateWebBrowser()
        {
            return new WebBrowser();
        }

        /// <summary>
        /// Creates the web browser adapter.
        /// </summary>
        protected virtual WebBrowserAdapter CreateWebBrowserAdapter(WebBrowser webBrowser)
        {
            return new WebBrowserAdapter(webBrowser);
        }

        /// <summary>
        /// Creates the chat window helper.
        /// </summary>
        protected virtual AIChatWindowHelper CreateChatWindowHelper(WebBrowserAdapter adapter)
        {
            return new AIChatWindowHelper(adapter);
        }

        /// <summary>
        /// Executes the prompt line in the input box.
        /// </summary>
        public virtual async Task RunPrompt()
        {
            // A blank or whitespace-only prompt returns before BeforeRunPrompt is raised.
            var prompt = InputBox.Text.Trim();

            if (string.IsNullOrEmpty(prompt))
                return;

            var cancelEvent = new CancelEventArgs();

            BeforeRunPrompt?.Invoke(this, cancelEvent);

            if (cancelEvent.Cancel)
                return;

            try
            {
                // Read-only rather than disabled, so the box keeps focus and selection. The
                // finally block restores it even if PostAiCommand throws. A cancelled run never
                // gets here.
                InputBox.IsReadOnly = true;

                var codeContext = GetCodeContextFunc?.Invoke();

                var fullPrompt = AIPromptBuilder.Default.BuildChatPrompt(
                    codeContext,
                    prompt);

                var aiRequestParams = new AIRequestParams(
                    AiProvider,
                    fullPrompt,
                    prompt,
                    null);

                // Cleared before the await, so the box is empty while the response is pending. If
                // the call throws, the typed prompt is not put back.
                InputBox.Text = string.Empty;

                await ChatHelper.PostAiCommand(aiRequestParams, GetAiResponseFunc);

                // Raised only when PostAiCommand completes without throwing.
                AfterRunPrompt?.Invoke(this, EventArgs.Empty);
            }
            finally
            {
                InputBox.IsReadOnly = false;
            }
        }

        /// <summary>
        /// Called when user presses the models button.
        /// </summary>
        protected virtual void OnModelButtonClick()
        {
            // There is no provider before a successful login, so the click is ignored.
            if (AiProvider == null)
                return;

            var r = ListSelectionDialog.AskUserToSelectItem(
                AiProvider.Models,
                AIProviderConsts.DialogTitleModelSelection,
                (dialog) =>
                {
                    // Preselects the provider's current default model.
                    dialog.SelectItem(AiProvider.DefaultModel);
                });

            if (r == null)
                return;

            // The chosen item is stored through ToString, so model entries must format to their
            // model name.
            AiProvider.DefaultModel = r.ToString()!;
        }

        /// <summary>
        /// Runs the prompt when the Return key is pressed in the input box.
        /// </summary>
        protected virtual async void OnInputBoxPreviewKeyDown(
            object sender,
            System.Windows.Input.KeyEventArgs e)
        {
            // Return with any modifier runs the prompt, and Handled stops the TextBox from
            // inserting a newline despite AcceptsReturn. Because this is async void, an exception
            // from RunPrompt goes to the dispatcher.
            if (e.Key == System.Windows.Input.Key.Return)
            {
                e.Handled = true;
                await RunPrompt();
            }
        }

        /// <summary>
        /// Loads the list of AI providers.
        /// </summary>
        protected virtual void LoadProviderList()
        {
            // The Copilot source discards every entry in the shared default list on each login and
            // leaves exactly one Copilot item.
            if (ProviderListSource == AiProviderListSource.Copilot)
            {
                AIProviderItems.Default.Items.Clear();
                AIProviderItems.Default.AddCopilotItem();
                return;
            }

            // For the other sources a list that is already filled is reused, so the config file is
            // read only while the list is empty.
            if (AIProviderItems.Default.Items.Count > 0)
                return;

            if (ProviderListSource == AiProviderListSource.ConfigFile)
            {
                // On failure the error is shown and no fallback item is added. The caller then
                // continues with an empty list and offers a null provider.
                if (!AIProviderItems.LoadFromFile(null))
                {
                    BrowserAdapter.TemplatedNavigateToString(
                        GetErrorParagraph(AIProviderConsts.ErrorProviderListLoad));
                    return;
                }
            }

            // The Default source, or a config file that loads without entries, falls back to a
            // single Copilot item.
            if (AIProviderItems.Default.Items.Count == 0)
            {
                AIProviderItems.Default.AddCopilotItem();
            }
        }

        /// <summary>
        /// Called when user clicks the options button to show the options menu item.
        /// </summary>
        protected virtual void OnOptionsButtonClick(object sender, RoutedEventArgs e)
        {
            // Set the placement of the context menu
            optionsMenu.PlacementTarget = optionsButton;
            optionsMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;

            // Show the context menu
            optionsMenu.IsOpen = true;
        }

        /// <summary>
        /// Called when user clicks the login button to start authentication.
        /// </summary>
        protected virtual async void OnLoginButtonClick(object sender, RoutedEventArgs e)
        {
            var cancelEvent = new CancelEventArgs();

            BeforeConnectButtonClick?.Invoke(this, cancelEvent);

            if (cancelEvent.Cancel)
                return;

            try
            {
                LoadProviderList();

                AIProviderApiKeys.LoadApiKeys();

                // Cleared before the new attempt so an exception from an earlier login is not
                // reported again.
                initException = null;

                // Only the first item of the list is offered to the user.
                var aiNewProviderItem = AIProviderItems.Default.Items.FirstOrDefault();

                if (!await ScriptEditAIHelper.AskUserForProvider(
                    aiNewProviderItem,
                    GetModels,
                    AICommonUtils.AskUserForProviderFlags.None))
                {
                    // If the user declines, any provider chosen by an earlier login stays active.
                    // The input therefore remains enabled below.
                    aiNewProviderItem = null;
                }

                if (aiNewProviderItem != null)
                {
                    aiProviderItem = aiNewProviderItem;
                    // API keys are saved only when a provider was accepted.
                    AIProviderApiKeys.SaveApiKeys();
                }

                var aiAdapterCreated = aiProviderItem != null;

                InputBox.IsEnabled = aiAdapterCreated;
                ModelButton.IsEnabled = aiAdapterCreated;
            }
            catch (Exception exception)
            {
                // Any failure drops the current provider, even one from an earlier successful
                // login.
                initException = exception;
                aiProviderItem = null;
                InputBox.IsEnabled = false;
                ModelButton.IsEnabled = false;
            }

            var exceptionText = DebugUtilities.FormatExceptionWithStackTrace(initException);

            // When there is neither exception text nor a provider, for example a declined first
            // login, nothing is shown.
            if (exceptionText != null || aiProviderItem != null)
            {
                chat.ShowLoginResultMessage(
                    aiProviderItem,
                    exceptionText);
            }
        }

        /// <summary>
        /// Returns HTML paragraph for the specified error string.
        /// </summary>
        protected virtual string GetErrorParagraph(string s)
        {
            // The text is inserted into the HTML as is.
            return $"<p><b>[Error]</b> {s}</p>";
        }
    }
}
