using Xunit;

public class MenuTests
{
    [Fact]
    public void StartKeyOpensTheMenuAfterTheSplash()
    {
        using (var game = new ModSession())
        {
            string splash = game.Do("press F6", "wait 100", "screen");
            Assert.Contains("text \"5BATTLEGROUNDS\" at 640,290 alpha", splash);
            string menu = game.Do("wait 16000", "screen", "player");
            Assert.Contains("RANK 1", menu);
            Assert.Contains("EXP 0/50", menu);
            Assert.Contains("0 BP", menu);
            Assert.Contains("INVENTORY", menu);
            Assert.Contains("control off frozen", menu);
        }
    }
}
