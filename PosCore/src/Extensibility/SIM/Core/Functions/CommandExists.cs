/*
 * Reports whether the engine knows a command with the given name.
 */
namespace Elmetor.PosCore.Extensibility.SIM.Core.Functions
{
    // CommandExists(ISLcommand)
    class CommandExists : ThingExists
    {
        protected override bool Exists(string name)
        {
            return Engine.CommandExists(name);
        }
    }
}
