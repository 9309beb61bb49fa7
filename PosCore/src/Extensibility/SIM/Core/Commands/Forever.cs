namespace Elmetor.PosCore.Extensibility.SIM.Core.Commands
{
    class Forever : _BaseFor
    {
        public override void Execute()
        {
            GenerateForJumpPoints();
            EC.VerifyEndOfLine(); //won't bother doing this in 'for' since it's done after the parse_for_line
        }
    }
}
