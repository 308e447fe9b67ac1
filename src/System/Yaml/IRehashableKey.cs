namespace System.Yaml
{
	/// <summary>
	/// Use this interface to be able to mutate keys at run-time and be able to notify the owning key/value pair that the key has changed, as well as its new hash code. Note that keys implementing this interface must notify *all* owning key/value pairs when they change.
	/// </summary>
	interface IRehashableKey
	{
		/// <summary>
		/// Fires when the object's GetHashCode() result changes
		/// </summary>
		event EventHandler Changed;
	}
} // namespace System.Yaml
