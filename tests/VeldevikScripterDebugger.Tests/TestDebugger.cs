using Veldevik.Scripter;
using Veldevik.Scripter.Debugger;
using Veldevik.Scripter.Debugger.ExpressionEvaluation;

// The toolkit stand-in keeps one UI queue and one console for the process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A small debugger of the tests' own. It runs a script file of lines "name = expr" and "print expr"
/// (expr: numbers and names joined by + and -) line by line, stops at enabled breakpoints and steps,
/// keeps the variables, gives frames and threads, evaluates and assigns, and logs what is printed.
/// </summary>
public class TestDebugger : ScriptDebuggerBase, IExpressionEvaluator
{
    private readonly string[] lines;
    private int current;
    private bool debug;

    public TestDebugger(string file, params string[] lines)
        : base(new Run(file, lines))
    {
        File = file;
        this.lines = lines;
    }

    public string File { get; }

    /// <summary>The 1-based line execution is paused before.</summary>
    public int Line => current + 1;

    public Dictionary<string, int> Variables { get; } = new();

    public int ActiveThreadId { get; private set; }

    public override DebuggerCapabilities Capabilities => DebuggerCapabilities.BreakOnStart
        | DebuggerCapabilities.SupportsSetValue | DebuggerCapabilities.GetThreads;

    public override IExpressionEvaluator ExpressionEvaluator => this;

    public override void ActivateThread(int threadId) => ActiveThreadId = threadId;

    public override Task<StackFramesResult> GetStackFramesAsync() => Task.FromResult(new StackFramesResult(
    [
        new() { Name = "main(args)", File = File, Line = Line, IsMyCode = true, IsManaged = true },
        new() { Name = "host", Index = 1 },
    ]));

    public override Task<VariablesInScopeResult> GetVariablesInScopeAsync() =>
        Task.FromResult(new VariablesInScopeResult(Variables.Keys.ToList()));

    public override Task<ThreadsResult> GetThreadsAsync() => Task.FromResult(new ThreadsResult(
    [
        new() { ThreadId = 1, Title = "Main", File = File, Line = Line },
        new() { ThreadId = 2, Title = "Worker", HasNoManagedFrames = true },
    ]));

    public Task<EvaluationResult> EvaluateExpressionAsync(string? expression, CancellationToken cancellationToken = default)
    {
        cancellationToken.ThrowIfCancellationRequested();
        try
        {
            return Task.FromResult<EvaluationResult>(Value(expression!, Eval(expression!)));
        }
        catch (KeyNotFoundException e)
        {
            return Task.FromResult<EvaluationResult>(new ErrorEvaluationResult { Expression = expression, ErrorMessage = e.Message });
        }
    }

    public Task<IEnumerable<EvaluationResult>> EvaluateChildrenAsync(string? parentExpression, CancellationToken cancellationToken = default) =>
        Task.FromResult(Enumerable.Empty<EvaluationResult>());

    public Task<EvaluationResult> SetExpressionValueAsync(string leftSideExpression, string rightSideExpression)
    {
        try
        {
            Variables[leftSideExpression] = Eval(rightSideExpression);
        }
        catch (KeyNotFoundException e)
        {
            return Task.FromResult<EvaluationResult>(new ErrorEvaluationResult { Expression = leftSideExpression, ErrorMessage = e.Message });
        }

        return EvaluateExpressionAsync(leftSideExpression);
    }

    protected override void StartCore(bool breakOnStart, bool debug)
    {
        this.debug = debug;
        current = 0;
        Variables.Clear();
        if (breakOnStart)
            Stop(ExecutionStopReason.Step);
        else
            RunToStop(false);
    }

    protected override void ContinueCore() => RunToStop(true);

    protected override void StepIntoCore() => StepOverCore();

    protected override void StepOverCore()
    {
        OnExecutionResumed();
        Execute();
        if (current < lines.Length)
            Stop(ExecutionStopReason.Step);
        else
            OnDebuggingStopped();
    }

    protected override void StepOutCore() => RunToStop(true);

    /// <summary>Runs are synchronous: no test asks for a break while one runs.</summary>
    protected override void BreakCore()
    {
    }

    protected override void StopCore()
    {
        current = lines.Length;
        if (State == DebuggerState.BreakMode)
            OnDebuggingStopped();
    }

    private static ValueEvaluationResult Value(string expression, int value) => new()
    {
        Expression = expression,
        Name = expression,
        ValueString = value.ToString(),
        Metadata = { TypeFullName = "System.Int32" },
    };

    /// <summary>Runs from the current line; a resumed run first leaves the line it stopped at.</summary>
    private void RunToStop(bool resume)
    {
        OnExecutionResumed();
        if (resume)
            Execute();
        while (current < lines.Length)
        {
            if (debug && Breakpoints.Breakpoints.Any(b => b.Enabled && b.FilePath == File && b.LineNumber == Line))
            {
                Stop(ExecutionStopReason.Breakpoint);
                return;
            }

            Execute();
        }

        OnDebuggingStopped();
    }

    private void Stop(ExecutionStopReason reason)
    {
        OnExecutionStopped(new(new() { File = File, StartLine = Line, EndLine = Line }, reason));
    }

    private void Execute()
    {
        var line = lines[current++];
        if (line.StartsWith("print "))
            OnLogMessage(Eval(line[6..]).ToString());
        else if (line.Split(" = ") is [var name, var expr])
            Variables[name.Trim()] = Eval(expr);
    }

    /// <summary>Numbers and names joined by + and -, e.g. "x + 2".</summary>
    private int Eval(string expression)
    {
        var parts = expression.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int result = Term(parts[0]);
        for (int i = 1; i + 1 < parts.Length; i += 2)
            result += parts[i] == "-" ? -Term(parts[i + 1]) : Term(parts[i + 1]);
        return result;
    }

    private int Term(string term) => int.TryParse(term, out var n) ? n
        : Variables.TryGetValue(term, out n) ? n : throw new KeyNotFoundException("Unknown name " + term);

    /// <summary>
    /// The script run: compiling reports each line that is neither an assignment nor a print.
    /// </summary>
    public class Run(string file, string[] lines) : IScriptRun
    {
        public event EventHandler<ScriptErrorEventArgs>? ScriptError;

        public event EventHandler? ScriptCompiled;

        public bool Compiled { get; private set; }

        public bool Compile()
        {
            var errors = lines.Select((text, i) => (text, i))
                .Where(l => !l.text.StartsWith("print ") && l.text.Split(" = ").Length != 2)
                .Select(l => new ScriptCompilationDiagnostic
                {
                    FileName = file, Line = l.i, Code = "T1", Message = "Statement expected", InSource = true,
                }).ToArray();
            Compiled = errors.Length == 0;
            if (Compiled)
                ScriptCompiled?.Invoke(this, EventArgs.Empty);
            else
                ScriptError?.Invoke(this, new(errors));
            return Compiled;
        }

        public string LoadScript(string fileName) => System.IO.File.ReadAllText(fileName);
    }
}
