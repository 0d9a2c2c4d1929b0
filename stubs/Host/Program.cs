// Stand-in for the game's script host, as a console program: loads the mod named on the command
// line, then reads one command a line from standard input (see README.md).
using System;
using GTA;

static class Program
{
    static void Main(string[] args)
    {
        var host = new ScriptHost();
        host.Load(args.Length > 0 ? args[0] : "FB.dll");
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            string output = host.Execute(line);
            if (output.Length > 0) Console.WriteLine(output);
        }
        host.Quit();
    }
}
