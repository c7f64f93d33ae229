using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Security;

namespace CrtImplementationDetails
{
	/// <summary>ModuleLoadExceptionHandlerException</summary>
	[Serializable]
	class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		#region privates

		/// <summary>The format string.</summary>
		private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

		/// <summary>A System.Exception to process.</summary>
		private Exception nestedException;

		#endregion privates

		protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// Reads back the value stored under the same "NestedException" key that GetObjectData
			// writes; the key names must stay identical.
			NestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
		}

		public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
			: base(message, innerException)
		{
			// Kept apart from InnerException so that both the primary and the nested failure
			// survive.
			NestedException = nestedException;
		}

		public Exception NestedException
		{
			get
			{
				return nestedException;
			}
			set
			{
				nestedException = value;
			}
		}

		/// <summary>Converts a target to a human-readable string representation.</summary>
		/// <returns>Target in a printable human-readable string format.</returns>
		public override string ToString()
		{
			string exceptionToString;
			string nestedExceptionToString;

			// The primary exception is the inner exception; the nested one is the failure that
			// occurred while handling it.
			if (InnerException != null)
				exceptionToString = InnerException.ToString();
			else
				exceptionToString = String.Empty;

			if (NestedException != null)
				nestedExceptionToString = NestedException.ToString();
			else
				nestedExceptionToString = String.Empty;


			// A null message or a missing inner or nested exception prints as an empty section, so
			// the format string always receives four non-null arguments.
			return String.Format(formatString, this.GetType(), Message ?? String.Empty, exceptionToString ?? String.Empty, nestedExceptionToString ?? String.Empty);
		}

		[SecurityCritical]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Always call the base method so the state of the base instance field
			// has a chance to be saved	in case there is a state corruption.
			base.GetObjectData(info, context);
			// The value is stored as type Exception, so a null nested exception is saved and later
			// restored as null.
			info.AddValue("NestedException", NestedException, typeof(Exception));
		}
	}
}
