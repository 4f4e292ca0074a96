using System;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Marks the accessor through which an allocation's amount is read (IAllocate.AmountAllocated).
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class AccessingAmountAllocatedAttribute : Attribute
	{
	}

	/// <summary>
	/// Marks the accessor through which the rounding calculation sets an allocation's amount.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class CalculatingAmountAllocatedAttribute : Attribute
	{
	}
}
