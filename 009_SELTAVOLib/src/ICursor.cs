/*
 * Typed cursor that hides IValueCursor's object GetValue with a T0 version and inherits Start.
 */
using System.Runtime.CompilerServices;

internal interface ICursor<T0> : IValueCursor, IStartable
{
	[SpecialName]
	new T0 GetValue();
}
