// Stand-in for TaskEx of Microsoft.Bcl.Async (not served): the one member ECServices calls, on the framework's Task.
namespace System.Threading.Tasks
{
    public static class TaskEx
    {
        public static Task Delay(TimeSpan delay) => Task.Delay(delay);
    }
}
