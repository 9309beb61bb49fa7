/*
 * Generic lazy sequence helpers built on yield, with the class's own delegate types used in place
 * of the framework ones. Nothing runs until the result is enumerated.
 */
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.Checks
{
	public static class GenericListUtils
	{
		public delegate TypeOut Action<TypeIn, TypeOut>(TypeIn element);

		public delegate bool Predicate<T>(T inputValue);

		public delegate T Generator<T>();

		public static IEnumerable<T> GetItems<T>(IEnumerable<T> list)
		{
			foreach (T item in list)
			{
				yield return item;
			}
		}

		/// <summary>
		/// Walks indexes from Count down to 1 and reads i - 1; an empty list yields nothing.
		/// </summary>
		public static IEnumerable<T> GetItemsInReverse<T>(this List<T> list)
		{
			for (int i = list.Count; i != 0; i--)
			{
				yield return list[i - 1];
			}
		}

		public static IEnumerable<T> Filter<T>(this IEnumerable<T> list, GenericListUtils.Predicate<T> condition)
		{
			foreach (T listItem in list)
			{
				if (condition(listItem))
				{
					yield return listItem;
				}
			}
		}

		public static IEnumerable<TypeOut> Transform<TypeIn, TypeOut>(IEnumerable<TypeIn> list, GenericListUtils.Action<TypeIn, TypeOut> method)
		{
			foreach (TypeIn item in list)
			{
				yield return method(item);
			}
		}

		/// <summary>
		/// Calls factory once per item, so a number of zero or less yields nothing.
		/// </summary>
		public static IEnumerable<T> Generate<T>(int number, GenericListUtils.Generator<T> factory)
		{
			for (int i = 0; i < number; i++)
			{
				yield return factory();
			}
		}
	}
}
