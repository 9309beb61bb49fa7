/*
 * Exception type that only forwards a message and an inner exception to System.Exception.
 */
using System;

namespace Elmetor.PosCore.Common.Classes
 {
     public class FractionException : System.Exception
     {
         public FractionException(string Message, System.Exception InnerException)
             : base(Message, InnerException)
         { }
     }
}
