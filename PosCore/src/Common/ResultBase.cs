using System;
using System.Collections.Generic;
using Elmetor.PosCore.Text;

namespace Elmetor.PosCore.Common
{
	/// <summary>
	/// Contains status of a machine operation and message to the operator
	/// </summary>
	public abstract class ResultBase
	{
		#region Protected/Public Member Data

		protected ResultType m_ResultType;

		#endregion

		protected ResultBase()
		{
		}

		#region Abstract Public Properties And Methods

		/// <summary>
		/// Derived objects need to provide this to translate messages properly
		/// </summary>
		public abstract Enum IdEnum { get; }

		/// <summary>
		/// This function must be implemented in derived classes.
		/// </summary>
		/// <returns></returns>
		public abstract ITranslatableString Format();
		/// <summary>
		/// Use in derived class, after adding this object to list.
		/// </summary>
		public virtual List<ITranslatableString> FormatAll(List<ITranslatableString> list)
		{
			// When list is null a new list is created and returned, so callers should use the
			// return value.
			if (list == null)
				list = new List<ITranslatableString>();

			list.Add(Format());

			// Inner results are added depth-first after this one, giving an outermost-to-innermost
			// order. A cycle through InnerResult would recurse without end.
			if (this.InnerResult != null)
				this.InnerResult.FormatAll(list);

			return list;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// True if operation failed
		/// </summary>
		public bool IsFailed
		{
			// Any type other than Success counts as failed, including Cancelled, NoMessage, Next
			// and Previous.
			get { return !this.IsSuccess; }
		}

		/// <summary>
		/// True if operation succeeded
		/// </summary>
		public bool IsSuccess
		{
			get { return this.ResultType == ResultType.Success; }
		}
		/// <summary>
		/// True if operation cancelled
		/// </summary>
		public bool IsCancelled
		{
			get { return this.ResultType == ResultType.Cancelled; }
		}
		/// <summary>
		/// True if there is no error message associated with this result
		/// </summary>
		public bool IsNoMessage
		{
			get { return this.ResultType == ResultType.NoMessage; }
		}

		public bool IsNext
		{
			get { return this.ResultType == ResultType.Next; }
		}

		public bool IsPrevious
		{
			get { return this.ResultType == ResultType.Previous; }
		}

		/// <summary>
		/// True if there is an error message associated with this result
		/// </summary>
		public bool HasId
		{
			// Only Failed reports an id; Cancelled and the navigation types do not, even though
			// IsFailed is true for them.
			get { return this.ResultType == ResultType.Failed; }
		}

		public ResultType ResultType
		{
			get { return m_ResultType; }
			protected set { m_ResultType = value; }
		}

		/// <summary>
		/// Nested result whose messages are appended after this one
		/// </summary>
		public ResultBase InnerResult { get; set; }

		#endregion
	}
}
