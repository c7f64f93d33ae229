/*
 * Exception type for a C++ module that fails to load, with a Nested message text; it is
 * serializable, and derived types rebuild their state through the protected constructor.
 */
using System;
using System.Runtime.Serialization;

namespace CrtImplementationDetails
{
	/// <summary>ModuleLoadException</summary>
	[Serializable]
	class ModuleLoadException : Exception
	{
		/// <summary>The nested.</summary>
		public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

		/// <summary>
		/// ModuleLoadExceptionHandlerException calls this before reading its own NestedException
		/// value.
		/// </summary>
		protected ModuleLoadException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public ModuleLoadException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		public ModuleLoadException(string message)
			: base(message)
		{
		}
	}
}
