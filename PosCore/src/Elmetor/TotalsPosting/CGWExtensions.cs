/*
 * Formats a check summary as one log string whose detail depends on a log level. The two shorter
 * overloads fill in CheckLv1 and a null context, so every call ends in the three-argument version.
 * At CheckLv4 or higher the summary's own ToString is used. Below that, key fields are written on
 * one line, and levels above CheckLv1 add more fields on their own lines. Any exception while
 * formatting is returned as its message rather than thrown.
 */
using Elmetor.LES.EGateway;
using System;
using System.Text;

namespace Elmetor.TotalsPosting
{
    public static class CGWExtensions
    {
        public static String AsString(this CGwCheckSummary req)
        {
            return req.AsString(ELogLevel.CheckLv1);
        }

        public static String AsString(this CGwCheckSummary req, ELogLevel l)
        {
            return req.AsString(l, null);
        }

        public static String AsString(this CGwCheckSummary req, ELogLevel l, String context)
        {
            try
            {
                StringBuilder s = new StringBuilder(100);
                // A non-empty context is bracketed in front, so context "Post" gives "[Post] Check
                // 12 Check Version: ...".
                if (!String.IsNullOrEmpty(context))
                {
                    s.Append('[');
                    s.Append(context);
                    s.Append(']');
                }
                // Levels at or above CheckLv4 use the summary's own ToString; lower levels write
                // only the fields picked below.
                if (l >= ELogLevel.CheckLv4)
                {
                    s.Append(req.ToString());
                }
                else
                {
                    s.Append(" Check " + req.mCheckNumber);
                    s.Append(" Check Version: ");
                    s.Append(req.mCheckVersion);
                    s.Append(" Round: ");
                    s.Append(req.mRoundNumber);
                    s.Append(" OwnerWS: ");
                    s.Append(req.mChkOwnerWsDbId);
                    s.Append(" RvcID: ");
                    s.Append(req.mRevCtrDbId);
                    s.Append(" Guid: ");
                    // A null guid is written as the text "null" so the label is never left bare.
                    if (req.mGuid == null)
                    {
                        s.Append("null");
                    }
                    else
                    {
                        s.Append(req.mGuid);
                    }

                    // Only levels strictly above CheckLv1 add this block, so CheckLv1 output stays
                    // on a single line.
                    if (l > ELogLevel.CheckLv1)
                    {
                        s.AppendLine();
                        s.Append("Workstation: ");
                        s.Append(req.mWorkstationDbId);
                        s.AppendLine();
                        s.Append("Amount Due: ");
                        s.Append(req.mAmountDueTotal);
                        s.AppendLine();
                        s.Append("Employee Obj: ");
                        s.Append(req.mEmployeeObj);
                        s.AppendLine();
                        s.Append("Table Obj: ");
                        s.Append(req.mTableObj);
                        s.AppendLine();
                        s.Append("Round Guid: ");
                        if (req.mRoundGuid == null)
                        {
                            s.Append("null");
                        }
                        else
                        {
                            s.Append(req.mRoundGuid);
                        }
                    }
                }
                return s.ToString();
            }
            catch (Exception e)
            {
                // Because this output is only for logging, a formatting failure such as a null req
                // gives the exception message instead of reaching the caller.
                return e.Message;
            }
        }
    }
}
