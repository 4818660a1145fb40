namespace TORDEREL.IXVORO.Contracts
{
	/// <summary>
	/// Serialization formats.
	/// </summary>
	public enum SerializedFormat
	{
		/// <summary>
		/// Binary
		/// </summary>
		Binary = 0,
		/// <summary>
		/// Document
		/// </summary>
		Document = 1
	}
}
