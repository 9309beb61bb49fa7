// Stand-in for the update bundle (a Windows installer bootstrapper, run through cmd.exe): prints what it was asked to do.
class Bundle
{
    static void Main(string[] args)
    {
        System.Console.WriteLine("MiveZo update bundle stand-in: " + string.Join(" ", args));
    }
}
