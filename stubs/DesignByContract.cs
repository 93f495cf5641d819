/*
 * Stand-in for the DesignByContract library (DBC): contract checks that throw when a contract is
 * broken. Only the members the program calls.
 */
using System;

namespace DesignByContract
{
	/// <summary>Thrown when a precondition, postcondition or assertion does not hold.</summary>
	public class ContractException : Exception
	{
		public ContractException(string message) : base(message)
		{
		}
	}

	public static class DBC
	{
		public static void Require(bool condition)
		{
			Require(condition, "Precondition failed.");
		}

		public static void Require(bool condition, string message)
		{
			if (!condition)
				throw new ContractException(message);
		}

		public static void RequireNonEmpty(string value)
		{
			RequireNonEmpty(value, "Precondition failed: empty string.");
		}

		public static void RequireNonEmpty(string value, string message)
		{
			Require(!string.IsNullOrEmpty(value), message);
		}

		public static void Ensure(bool condition)
		{
			if (!condition)
				throw new ContractException("Postcondition failed.");
		}

		public static void Assert(bool condition)
		{
			Assert(condition, "Assertion failed.");
		}

		public static void Assert(bool condition, string message)
		{
			if (!condition)
				throw new ContractException(message);
		}
	}
}
