/*
 * Exercises ScaleDriverBase and ScaleDriverRegistry with a minimal driver. Commands the driver
 * does not override answer as not supported, and the registry's capability description is read
 * back as JSON. The description puts each command in ScaleCommands.All under supported or
 * unsupported. An unsupported reason comes from the driver, from the shared fallback wording, or
 * from the registry when the model has no driver.
 */
using System.Text.Json;
using DralaTec.Core.Abstractions;
using DralaTec.Core.Enums;
using DralaTec.Core.Models.Persistence;
using DralaTec.Core.Models.Scales;
using Xunit;

namespace DralaTec.Core.Tests;

public class ScaleDriverTests
{
    /// <summary>
    /// A driver as the application writes one: it implements ping and explains why it has no stop.
    /// </summary>
    private sealed class PingOnlyDriver(ScaleModel model) : ScaleDriverBase
    {
        public override ScaleModel Model => model;

        public override ScaleCapabilities Capabilities { get; } = new(
            new[] { "ping" },
            new Dictionary<string, string> { ["stop"] = "Stop is done on the scale's keypad." });

        public override Task<ScaleCommandOutcome> PingAsync(ScaleEntity scale, CancellationToken token) =>
            Task.FromResult(new ScaleCommandOutcome { Success = true, Message = "pong" });
    }

    /// <summary>
    /// Shared by the tests; the description is expected to echo its ScaleId 7 and RadinMk2 model.
    /// </summary>
    private static readonly ScaleEntity Scale = new() { ScaleId = 7, Model = ScaleModel.RadinMk2 };

    [Fact]
    public async Task UnimplementedCommand_IsNotSupportedWithReasonOrFallback()
    {
        var driver = new PingOnlyDriver(ScaleModel.RadinMk2);

        var stop = await driver.StopAsync(Scale, CancellationToken.None);
        var start = await driver.StartAsync(Scale, new WorkstationStartRequest(), CancellationToken.None);

        Assert.False(stop.Success);
        Assert.Equal("Stop is done on the scale's keypad.", stop.Message);
        Assert.False(start.Success);
        // start has no driver reason, so the message is the NotSupported fallback built from the
        // model's enum name.
        Assert.Equal("Scale model 'RadinMk2' does not support the 'start' command.", start.Message);
    }

    [Fact]
    public void DescribeCapabilities_ListsEachCommandOnceForRegisteredModel()
    {
        var driver = new PingOnlyDriver(ScaleModel.RadinMk2);
        var registry = new ScaleDriverRegistry(new[] { driver });

        using var description = Describe(registry, Scale);
        var root = description.RootElement;
        // ToDictionary throws on a repeated command, so building it also checks that each command
        // appears once.
        var unsupported = root.GetProperty("unsupported").EnumerateArray()
            .ToDictionary(item => item.GetProperty("command").GetString()!, item => item.GetProperty("reason").GetString());

        Assert.Same(driver, registry.Resolve(ScaleModel.RadinMk2));
        Assert.Equal(7, root.GetProperty("scaleId").GetInt32());
        // The model is written as its numeric enum value, and RadinMk2 comes out as 1.
        Assert.Equal(1, root.GetProperty("model").GetInt32());
        Assert.Equal(new[] { "ping" }, root.GetProperty("supported").EnumerateArray().Select(item => item.GetString()));
        // Unsupported commands keep the ScaleCommands.All order with ping removed.
        Assert.Equal(ScaleCommands.All.Where(command => command != "ping"), unsupported.Keys);
        Assert.Equal("Stop is done on the scale's keypad.", unsupported["stop"]);
        Assert.Equal("Scale model 'RadinMk2' does not support the 'memory-map/enable' command.", unsupported["memory-map/enable"]);
    }

    [Fact]
    public void DescribeCapabilities_SupportsNothingForModelWithoutDriver()
    {
        var registry = new ScaleDriverRegistry(new[] { new PingOnlyDriver(ScaleModel.RadinMk2) });

        using var description = Describe(registry, new ScaleEntity { ScaleId = 3, Model = ScaleModel.SadrPlus });
        var root = description.RootElement;

        // With no driver resolved, every command is unsupported and carries the registry's own
        // reason instead of the per-command fallback.
        Assert.Null(registry.Resolve(ScaleModel.SadrPlus));
        Assert.Empty(root.GetProperty("supported").EnumerateArray());
        Assert.Equal(ScaleCommands.All, root.GetProperty("unsupported").EnumerateArray().Select(item => item.GetProperty("command").GetString()));
        Assert.All(root.GetProperty("unsupported").EnumerateArray(), item =>
            Assert.Equal("No driver is registered for scale model 'SadrPlus'.", item.GetProperty("reason").GetString()));
    }

    [Fact]
    public void Registry_RejectsTwoDriversForOneModel()
    {
        // Registering a second driver for one model throws instead of replacing the first.
        Assert.Throws<ArgumentException>(() => new ScaleDriverRegistry(new[]
        {
            new PingOnlyDriver(ScaleModel.DibalM525),
            new PingOnlyDriver(ScaleModel.DibalM525)
        }));
    }

    /// <summary>
    /// Round-trips the description through default JsonSerializer settings, so assertions see the
    /// serialized names and values. Callers dispose the returned document.
    /// </summary>
    private static JsonDocument Describe(ScaleDriverRegistry registry, ScaleEntity scale) =>
        JsonDocument.Parse(JsonSerializer.Serialize(registry.DescribeCapabilities(scale)));
}
