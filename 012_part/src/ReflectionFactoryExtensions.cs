using System;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

//*************************************************************************
//  Static Class: ReflectionFactoryExtensions
//
/// <summary>
/// Creates instances of types and constructor delegates at run time.
/// </summary>
//*************************************************************************

internal static class ReflectionFactoryExtensions
{
	//*************************************************************
	//  Method: CreateWithArgument()
	//
	/// <summary>
	/// Creates an instance of the type, passing one argument to its
	/// constructor.
	/// </summary>
	//*************************************************************

	public static Object CreateWithArgument<TArg>(this Type oType,
		TArg oArgument)
	{
		return (InstanceFactory<TArg>.Create(oType, oArgument));
	}

	//*************************************************************
	//  Method: CreateConstructorDelegate()
	//
	/// <summary>
	/// Builds a delegate of the given delegate type that calls the
	/// matching constructor of the type.
	/// </summary>
	///
	/// <param name="oType">
	/// Type to construct.
	/// </param>
	///
	/// <param name="oDelegateType">
	/// Generic delegate type whose last type argument is the result and
	/// whose other type arguments are the constructor parameters.
	/// </param>
	//*************************************************************

	public static Delegate CreateConstructorDelegate(this Type oType,
		Type oDelegateType)
	{
		if (oType == null)
		{
			throw new ArgumentNullException(StringTable.bzw(1064354277));
		}

		if (oDelegateType == null)
		{
			throw new ArgumentNullException(StringTable.bzw(1064354280));
		}

		// The last generic argument is the return type. For Func<string, int, Foo>, the
		// constructor sought takes (string, int).
		Type[] aoGenericArguments = oDelegateType.GetGenericArguments();

		Type[] aoParameterTypes = (aoGenericArguments.Length > 1)
			? aoGenericArguments.Take(aoGenericArguments.Length - 1)
				.ToArray()
			: Type.EmptyTypes;

		// Only public instance constructors are found.
		ConstructorInfo oConstructor = oType.GetConstructor(aoParameterTypes);

		if (oConstructor == null)
		{
			if (aoParameterTypes.Length == 0)
			{
				throw new InvalidProgramException(
					StringTable.bzw(1064354303) + oType.Name +
					StringTable.bzw(1064354048));
			}

			throw new InvalidProgramException(StringTable.bzw(1064354303) +
				oType.Name + StringTable.bzw(1064354110));
		}

		// Owning the method by oType lets the IL reach members visible to that type.
		DynamicMethod oDynamicMethod = new DynamicMethod(
			StringTable.bzw(1064354158) + oType.Name, oType,
			aoParameterTypes, oType);

		ILGenerator oIlGenerator = oDynamicMethod.GetILGenerator();

		for (Int32 i = 0; i < aoParameterTypes.Length; i++)
		{
			// The arguments load in order, so the delegate's parameters must line up with the
			// constructor's.
			oIlGenerator.Emit(OpCodes.Ldarg, (Int16)i);
		}

		oIlGenerator.Emit(OpCodes.Newobj, oConstructor);
		oIlGenerator.Emit(OpCodes.Ret);

		return (oDynamicMethod.CreateDelegate(oDelegateType));
	}
}
