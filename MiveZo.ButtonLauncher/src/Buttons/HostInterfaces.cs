/*
 * Plain list of the HostInterface entries a ButtonInfo keeps per process.
 */
using System.Collections.Generic;

namespace MiveZo.Buttons;

public class HostInterfaces : List<HostInterface>
{
}
