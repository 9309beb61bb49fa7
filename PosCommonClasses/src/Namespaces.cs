// Vendor platform namespaces that 009's files import but take nothing from.
namespace Elmetor.Portability.Independent { }
namespace Elmetor.OPS.CrossPlatform { }
