/*
 * Loads the program's icons from the assembly's embedded Icons resources. The ResourceManager is
 * built on first use and reused afterwards, and each icon property asks it for the object of that
 * name.
 */
namespace MiveZo.Workstation.Resources
{
    /// <summary>
    /// The tray program's icons, read from Icons.resx (compiled by resgen into MiveZo.Workstation.Resources.Icons.resources).
    /// </summary>
    public class Icons
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Icons()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Lazy creation: the manager is built once, on the first access.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded resource's name, or every lookup finds
                    // nothing.
                    resourceMan = new global::System.Resources.ResourceManager("MiveZo.Workstation.Resources.Icons", typeof(Icons).Assembly);
                }
                return resourceMan;
            }
        }

        public static System.Drawing.Icon mivezo
        {
            get
            {
                // Looks up the "mivezo" entry and casts it to Icon.
                return (System.Drawing.Icon)ResourceManager.GetObject("mivezo");
            }
        }
    }
}
