namespace System.Yaml.Serialization
{
	/// <summary>
	/// Never is zero, so an unset value means the member is not serialized.
	/// </summary>
	public enum YamlSerializeMethod
	{
		/// <summary>
		/// Do not serialize this member.
		/// </summary>
		Never,
		/// <summary>
		/// Always serialize this member, replacing the field/property attribute.
		/// </summary>
		Assign,
		/// <summary>
		/// Always serialize the contents of this member.
		/// </summary>
		Content,
		/// <summary>
		/// Always serialize this member as a binary object.
		/// </summary>
		Binary
	}
} // namespace System.Yaml.Serialization
