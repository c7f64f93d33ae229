/*
 * Keeps one process-wide stack of EventHandler callbacks and runs them when the application domain
 * unloads or the process exits. AddHandler pushes under a shared lock, and the unload handler
 * enumerates under the same lock, so the most recently added handler runs first.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;

namespace CrtImplementationDetails
{
	/// <summary>ModuleUninitializer</summary>
	class ModuleUninitializer : Stack
	{
		#region privates

		/// <summary>The lock</summary>
		private static readonly object @lock = new object();

		#endregion privates

		/// <summary>The module uninitializer</summary>
		internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

		[SecuritySafeCritical]
		internal void AddHandler(EventHandler handler)
		{
			bool lockTaken = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try	{
				Monitor.Enter(@lock, ref lockTaken);
				// The handler is prepared ahead of time so it can run inside the constrained
				// region at unload.
				RuntimeHelpers.PrepareDelegate(handler);
				Push(handler);
			}
			finally	{
				// Exit is called only when Enter actually took the lock.
				if (lockTaken)
					Monitor.Exit(@lock);
			}
		}

		[SecuritySafeCritical]
		private ModuleUninitializer()
		{
			EventHandler eventHandler = new EventHandler(SingletonDomainUnload);

			// The single instance subscribes once, from the static field initializer.
			AppDomain.CurrentDomain.DomainUnload += eventHandler;
			AppDomain.CurrentDomain.ProcessExit += eventHandler;
		}

		[PrePrepareMethod]
		[SecurityCritical]
		private void SingletonDomainUnload(Object source, EventArgs arguments)
		{
			bool lockTaken = false;

			RuntimeHelpers.PrepareConstrainedRegions();
			try	{
				Monitor.Enter(@lock, ref lockTaken);
				IEnumerator enumerator = GetEnumerator();
				// Handlers are only read, not popped.
				while (enumerator.MoveNext())
					((EventHandler)enumerator.Current)(source, arguments);
			} finally	{
				if (lockTaken)
					Monitor.Exit(@lock);
			}
		}
	}
}
