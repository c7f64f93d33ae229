namespace EncodingProfiles
{
	using System;
	using ManagedInterfaces;

	/// <summary>EncodingProfilesComponent</summary>
	public class EncodingProfilesComponent : ITormeraComponent 
	{
		#region privates

		/// <summary>
		/// Raw native pointer; the garbage collector does not track what it points to.
		/// </summary>
		unsafe CEncoderFactory* pEncoderFactory;

		/// <summary>The business logic that module start-up made for the audio core.</summary>
		unsafe CEncodingProfilesBusinessLogic* pBussinessLogic;

		#endregion privates


        /// <summary>Sets an audio core.</summary>
        /// <param name="audioCore">The new audio core.</param>
		public override unsafe void setAudioCore(IntPtr audioCore)
		{			
            // KeepAlive stops this component from being collected while the native Init call is
            // still running.
            pBussinessLogic = NativeMethods.Init((IAudioCore*)audioCore.ToPointer());
			GC.KeepAlive(this);
		}


        /// <summary>Gets the interfaces.</summary>
        /// <param name="collector">The collector.</param>
		public override unsafe void getInterfaces(InterfacesCollector collector)
		{
			collector.Add(new EncodingProfilesDataModelImpl(pBussinessLogic));
		}
	}

}
