namespace Veldevik.Scripter.Debugger
{
    public class StackFramesResult
    {
        /// <summary>
        /// Stores the caller's array itself, so later changes to it show here.
        /// </summary>
        public StackFramesResult(StackFrame[] frames) => Frames = frames;

        public StackFrame[] Frames { get; }
    }
}
