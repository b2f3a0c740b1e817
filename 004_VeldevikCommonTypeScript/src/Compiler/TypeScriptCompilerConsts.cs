/*
 * Holds message templates for compiler errors, in which {0} and {1} are composite-format items to
 * be filled in. The fields are static and not readonly, so they can be reassigned at run time.
 */
namespace Veldevik.Common.TypeScript.Compiler
{
    public class TypeScriptCompilerConsts
    {
        /// <summary>
        /// All members are static, so an instance carries no state.
        /// </summary>
        public TypeScriptCompilerConsts()
        {
        }

        public static string UnableResolvemoduleName = "Unable to resolve module name: {0}";
        public static string UnableFindHostItem = "Unable to find host configuration for assembly: {0}";

        public static string UnsupportedVariableRenaming
            = "Renaming import variables is not supported: {0}";

        public static string UnsupportedImportRenaming =
            "For importing assembly without alias, host configuration must be configured with GlobalMembers flag: {0}";

        /// <summary>
        /// {0} takes the host configuration alias and {1} the import alias.
        /// </summary>
        public static string HostConfigurationMustMatchImport =
            "Host configuration alias must match import alias. Host configuraion alias: {0}, import alias: {1}";
    }
}
