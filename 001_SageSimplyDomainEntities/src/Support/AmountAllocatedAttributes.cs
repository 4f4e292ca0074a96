using System;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Marks the accessor that reads an allocation line's allocated amount (IAllocate).
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class AccessingAmountAllocatedAttribute : Attribute
	{
	}

	/// <summary>
	/// Marks the accessor that sets an allocation line's allocated amount from its percentage (IAllocate).
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class CalculatingAmountAllocatedAttribute : Attribute
	{
	}
}
