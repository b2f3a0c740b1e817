namespace Veldevik.AI.Common
{
    /// <summary>
    /// A piece of source code the AI is given with a prompt.
    /// </summary>
    public class AISourceCodeContext
    {
        public AISourceCodeContext(string fileName, string code)
        {
            FileName = fileName;
            Code = code;
        }

        public string FileName { get; }

        public string Code { get; }
    }
}
