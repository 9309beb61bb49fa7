using System;
using IronPython.Runtime.Exceptions;

namespace Elmetor.PosCore.Extensibility
{
	/// <summary>
	///		analyzes PythonSyntaxErrorException to a simple data collector with perhaps increased possibilities in the future.
	/// </summary>
	[Serializable()]
	public class SyntaxException : Exception
	{
		/// <summary>
		///		copy constructor
		/// </summary>
		/// <param name="ex"></param>
		public	SyntaxException(PythonSyntaxErrorException ex)
		{
			// Copies the details out of the IronPython exception; the original is not kept as the
			// inner exception.
			this.ErrorText=ex.Message;
			this.Line=ex.Line;
			this.Column=ex.Column;
			this.FileName=ex.FileName;
			this.LineText=ex.LineText;
			// Severity is stored as its enum name text.
			this.Severity=ex.Severity.ToString();
			this.ErrorCode=ex.ErrorCode;
			this.ExceptionName="Syntax Error";
		}
		/// <summary>
		///		formational string to churn a user comprehensible output.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// One field per CRLF-terminated line, in a fixed order; the base exception message and
			// stack are not included.
			return "Syntax Error"+"\r\n"+this.ErrorText+"\r\n"+"File Name: "+this.FileName+"\r\n"+"Line Text: "+this.LineText+"\r\n"+"Line: "+this.Line+"\r\n"+"Column: "+this.Column+"\r\n"+"Severity: "+this.Severity+"\r\n"+"Error Code: "+this.ErrorCode+"\r\n";
		}

		#region		data fields
		/// <summary>
		///     simple descriptive string to analyze the exact mesaage and describe the lexical and syntax errors
		/// </summary>
		public	string	ErrorText;
		/// <summary>
		///		line for the syntax error
		/// </summary>
		public	int	Line;
		/// <summary>
		///		column where the error occurred
		/// </summary>
		public	int	Column;
		/// <summary>
		///		filename of the assembly and resource containing the faulting or erroneous script or the in-line script
		/// </summary>
		public	string	FileName;
		/// <summary>
		///		get the faulting line of text
		/// </summary>
		public	string	LineText;
		/// <summary>
		///		contains the extent or the nature of the faults or errors
		/// </summary>
		public	string	Severity;
		/// <summary>
		/// 	extensive descriptive code for the syntactical and lexical exceptions
		/// </summary>
		public	int	ErrorCode;
		/// <summary>
		///		Name of the exception
		/// </summary>
		public	string	ExceptionName;
		#endregion
	}
}
