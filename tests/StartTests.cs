using Xunit;

public class StartTests
{
    [Fact]
    public void Smoke()
    {
        using Game game = Game.Main();
        string shown = game.Do("show Hud");
        Assert.Contains("Money: \"0\"", shown);
    }
}
