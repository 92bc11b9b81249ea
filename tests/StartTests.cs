using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public unsafe void MainLaysOutCompassKeysAndShowsSavedSetting()
    {
        var main = new MainNamespace.Main();
        Assert.Equal(56, main.Compass);
        Assert.Equal(56, main.Kb->k[19]);
        main.Dispose();
    }
}
