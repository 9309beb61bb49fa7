/*
 * Abstract base whose subclasses return a new client configuration object.
 */
namespace Elmetor.PosCore.Common.Classes
{
    public abstract class ContentConfigurationProvider
    {
        public abstract BaseClientConfiguration GetNewConfigurationObject();
    }
}
