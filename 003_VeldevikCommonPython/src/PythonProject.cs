/*
 * Treats files ending in ".py" as project files, with "py" as the default extension.
 */
using Veldevik.Common.Projects.DotNet;

namespace Veldevik.Common.Python
{
    public class PythonProject : DotNetProject
    {
        public override string DefaultExtension => "py";

        protected override bool IsProjectFile(string fileName)
        {
            return fileName.EndsWith(".py");
        }
    }
}
