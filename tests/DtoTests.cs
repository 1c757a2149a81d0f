/*
 * Checks that TangramAppDTO's console entry point prints its fixed line, and that SrvConfigQry
 * survives a JSON round trip through the source-generated DtoJsonContext, including lookup lists
 * and the masked ToString. The "Console" collection keeps the redirected console from being shared
 * with another test.
 */
using System.Text.Json;
using TangramAppDTO;
using TangramAppDTO.Configuration;
using TangramAppDTO.Lookup;

namespace Tangram.Tests;

[Collection("Console")]
public class DtoTests
{
    [Fact]
    public void MainPrintsTestLine()
    {
        var output = ConsoleCapture.Run(() => TangramAppDTO.Program.Main([]));
        Assert.Equal("TangramAppDTO test", output.Trim());
    }

    [Fact]
    public void SrvConfigQryRoundTripsThroughDtoJsonContext()
    {
        var cfg = new SrvConfigQry
        {
            EfaAgent = "FILE",
            EfaLogin = "user",
            EfaPsw = "secret",
            EfaDruhFaktura = "FA",
            Agents = [new LookupItemBase("FILE", "Súbor"), new LookupItemBase("TESTVERT", "Test")],
            LookupDruhFaktura = [new LookupItemBase("FA", "Faktúra")],
        };

        // Serializing with the generated type info, not reflection, checks that DtoJsonContext
        // includes SrvConfigQry and its nested lookup types.
        var json = JsonSerializer.Serialize(cfg, DtoJsonContext.Default.SrvConfigQry);
        var back = JsonSerializer.Deserialize(json, DtoJsonContext.Default.SrvConfigQry)!;

        Assert.Equal("FILE", back.EfaAgent);
        Assert.Equal("secret", back.EfaPsw);
        Assert.Equal("FA", back.EfaDruhFaktura);
        // A list that was never set comes back as null, not as an empty list.
        Assert.Null(back.LookupDruhZaloha);
        Assert.Equal(["(FILE) Súbor", "(TESTVERT) Test"], back.Agents.Select(a => a.ToString()));
        Assert.Equal("Faktúra", back.LookupDruhFaktura.Single().Name);
        // The password survives the round trip, but ToString prints it as ***.
        Assert.Equal("E-faktura agent=FILE login=user psw=***", back.ToString());
    }
}
