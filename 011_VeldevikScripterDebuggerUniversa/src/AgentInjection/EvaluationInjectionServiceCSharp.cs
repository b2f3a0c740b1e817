/*
 * Adapts the evaluation injection service to C# by overriding only the client proxy factory, while
 * all other behaviour comes from the base class.
 */
using Veldevik.Scripter.Debugger.ExpressionEvaluation;
using Veldevik.Scripter.Debugger.Universal.Internal;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.Emit;

namespace Veldevik.Scripter.Debugger.Universal.ExpressionEvaluation.AgentInjection
{
    class EvaluationInjectionServiceCSharp : EvaluationInjectionService
    {
        /// <summary>
        /// Passes both dependencies unchanged to the base class; this type keeps no state of its
        /// own.
        /// </summary>
        public EvaluationInjectionServiceCSharp(MDbgProcess process, IMemberAccessExpressionBuilder memberAccessExpressionBuilder) : base(process, memberAccessExpressionBuilder)
        {
        }

        /// <summary>
        /// Each call builds a new C# proxy for the given process.
        /// </summary>
        protected override InjectedAgentClientProxy CreateClientProxy(MDbgProcess process)
        {
            return new InjectedAgentClientProxyCSharp(process);
        }
    }
}
