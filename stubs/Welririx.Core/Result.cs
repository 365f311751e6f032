// Stand-in for the Welririx core framework: the outcome of a call, gathering its errors.
namespace Welririx.Core
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	public enum ResultSeverity
	{
		Error
	}

	public class Result
	{
		public static readonly Result Success = new Result();

		private readonly List<(int Code, ResultSeverity Severity, string Message)> m_Entries = new List<(int, ResultSeverity, string)>();

		private Result() { }

		public Result(int code, ResultSeverity severity, string message)
		{
			m_Entries.Add((code, severity, message));
		}

		public Result(int code, ResultSeverity severity, Exception e) : this(code, severity, e.Message) { }

		public bool IsSuccess => !m_Entries.Any(e => e.Severity == ResultSeverity.Error);

		// The number of the first error, 0 on success.
		public int Code => m_Entries.FirstOrDefault(e => e.Severity == ResultSeverity.Error).Code;

		public string Message => string.Join("; ", m_Entries.Select(e => e.Message));

		// A new Result holding the entries of both; neither side is changed.
		public Result Add(Result other)
		{
			Result result = new Result();
			result.m_Entries.AddRange(m_Entries);
			result.m_Entries.AddRange(other.m_Entries);
			return result;
		}

		public static Result operator +(Result left, Result right) => left.Add(right);
	}
}
