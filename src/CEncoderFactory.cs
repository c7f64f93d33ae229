/// <summary>The native encoder factory; the component declares a pointer to it and never sets it.</summary>
internal struct CEncoderFactory
{
}
