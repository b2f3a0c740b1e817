/*
 * Declares a COM-callable profiler callback interface that extends ICorProfilerCallback4 with one
 * method, which receives three parallel arrays of key objects, value objects and root handles,
 * each with cRootRefs elements.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

using static ClrDebug.Extensions;
using static ClrDebug.HRESULT;


namespace ClrDebug
{
	[GeneratedComInterface(Options = ComInterfaceOptions.ManagedObjectWrapper)]
	[Guid(ICorProfilerCallback5.IID)]
	public partial interface ICorProfilerCallback5 : ICorProfilerCallback4
	{
		/// <summary>
		/// The new modifier hides the inherited IID, so the Guid attribute takes this interface's
		/// own identifier.
		/// </summary>
		new const string IID = "8DFBA405-8C9F-45F8-BFFA-83B14CEF78B5";

		/// <summary>
		/// PreserveSig hands the HRESULT back as a plain return value instead of turning failures
		/// into exceptions.
		/// </summary>
		[PreserveSig]
		HRESULT ConditionalWeakTableElementReferences(
			int cRootRefs,
			[MarshalUsing(CountElementName = nameof(cRootRefs))] ObjectID[] keyRefIds,
			[MarshalUsing(CountElementName = nameof(cRootRefs))] ObjectID[] valueRefIds,
			[MarshalUsing(CountElementName = nameof(cRootRefs))] GCHandleID[] rootIds);
	}
}
