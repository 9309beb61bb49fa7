namespace MiveZo.LWBrainProxy
{
    public class Program
    {
        private static void Main(string[] args)
        {
            var manager = new ProxyManager();
            manager.StartProxyManager("127.0.0.1", 8080);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
