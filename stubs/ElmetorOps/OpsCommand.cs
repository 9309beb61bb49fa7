// Stand-in for the POS workstation's OPS command, its types and its result.
namespace Elmetor.Ops
{
    public enum OpsCommandType
    {
        SendCheckSimphony
    }

    public class OpsCommand
    {
        public OpsCommand(OpsCommandType type)
        {
            Type = type;
        }

        public OpsCommandType Type { get; }

        /// <summary>Number of the check the command acts on.</summary>
        public int? Number { get; set; }
    }

    public class OpsCommandResult
    {
        public OpsCommandResult(bool isSuccess)
        {
            IsSuccess = isSuccess;
        }

        public bool IsSuccess { get; }
    }
}
