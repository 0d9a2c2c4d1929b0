using System;
using System.IO;
using System.Linq;
using GTA;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The mod as the script host runs it, in an application domain of its own, so that every test
/// starts from the mod's and the world's first state, in an empty working folder of its own.
/// </summary>
public sealed class ModSession : IDisposable
{
    readonly AppDomain domain;
    readonly Inside inside;
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "fb-test-" + Guid.NewGuid().ToString("N"));

    public ModSession(Action<string> prepareFolder = null)
    {
        Directory.CreateDirectory(Folder);
        prepareFolder?.Invoke(Folder);
        Environment.CurrentDirectory = Folder;
        domain = AppDomain.CreateDomain(Folder, null, AppDomain.CurrentDomain.SetupInformation);
        inside = (Inside)domain.CreateInstanceAndUnwrap(typeof(Inside).Assembly.FullName, typeof(Inside).FullName);
        inside.Start();
    }

    const string DataFileName = "scripts\\FiveBattlegroundsData.fb";

    public string DataFile => Path.Combine(Folder, DataFileName);

    /// <summary>A session whose folder holds that data file when the mod starts.</summary>
    public static ModSession StartingFrom(string[] savedData) => new ModSession(folder => File.WriteAllLines(Path.Combine(folder, DataFileName), savedData));

    /// <summary>Runs host commands, one a line, and returns what they print.</summary>
    public string Do(params string[] commands) => inside.Do(commands);

    /// <summary>Runs a capture-free lambda inside the mod's domain, e.g. to read or set a static.</summary>
    public T Run<T>(Func<T> f) => inside.Run(f);

    /// <summary>Opens the menu with the start key and waits out the splash.</summary>
    public string OpenMenu() => Do("press F6", "wait 16000", "screen");

    /// <summary>Starts a classic (or arcade) match from the START tab and waits until the player rides in the plane.</summary>
    public void StartMatch(bool arcade = false)
    {
        OpenMenu();
        Do("press Return", "wait 200", arcade ? "press Down" : "wait 20", "press Return");
        while (!Run(() => FB_game.planeCreated)) Do("wait 1000");
    }

    float centerX, centerY;

    /// <summary>A point dx, dy away from the zone's centre, as "X Y".</summary>
    public string At(float dx, float dy) => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}", centerX + dx, centerY + dy);

    /// <summary>Starts a classic match, jumps once the lock has run out and lands in the zone's centre.</summary>
    public void Land()
    {
        StartMatch();
        centerX = Run(() => FB_game.zoneCenter.X);
        centerY = Run(() => FB_game.zoneCenter.Y);
        Do("wait 18000", "press F", "move " + At(0, 0), "wait 20");
    }

    /// <summary>Where the first prop whose model name starts so lies, as "X Y", or null.</summary>
    public string Where(string model)
    {
        var line = Do("props").Split('\n').FirstOrDefault(l => l.Split(' ')[2].StartsWith(model));
        return line == null ? null : string.Join(" ", line.Split(' ').Skip(4).Take(2));
    }

    public void Dispose()
    {
        inside.Do(new[] { "quit" });
        // The domain is left loaded: unloading it makes Mono fail to load generic types in the next ones.
        Environment.CurrentDirectory = Path.GetTempPath();
        Directory.Delete(Folder, true);
    }

    sealed class Inside : MarshalByRefObject
    {
        ScriptHost host;
        public void Start()
        {
            host = new ScriptHost();
            host.Execute("seed 1");
            host.Load(typeof(FB).Assembly.Location);
        }
        public string Do(string[] commands) => string.Join("\n", commands.Select(host.Execute).Where(s => s.Length > 0));
        public T Run<T>(Func<T> f) => f();
    }
}
