using System;

namespace DRARITEC.BuildUtils.Attributes
{
	/// <summary>
	/// Applies only to fields; marking anything else fails compilation.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class EraseOnBuildAttribute : Attribute
	{
		public object Variable;
		public EraseOnBuildAttribute(object variable = null)
		{
			Variable = variable;
		}
	}
}
