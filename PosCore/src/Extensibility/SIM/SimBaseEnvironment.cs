/*
 * Gives derived environments shortcuts to the engine's EC, Global, Program and StackFrame, read
 * from Engine on each access. Engine must be set before any of them is read.
 */
namespace Elmetor.PosCore.Extensibility.SIM
{
    class SimBaseEnvironment
    {
        public SimExecutionContext EC
        {
            get
            {
                return Engine.EC;
            }
        }

        public SimGlobal Global
        {
            get
            {
                return Engine.Global;
            }
        }

        public SimProgram Program
        {
            get
            {
                return Engine.Program;
            }
        }

        public StackFrame StackFrame
        {
            get
            {
                return Engine.StackFrame;
            }
        }

        public SimEngine Engine;
    }
}
