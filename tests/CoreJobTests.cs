/*
 * Checks the core's standalone helpers through their public entry points: caller-ID line parsing,
 * RFID card key building and stored-form normalization, default scale ports, and data-annotation
 * validation of scale and spec requests. Each test calls a static helper or validates a fresh
 * model, so the tests share no state.
 */
using System.ComponentModel.DataAnnotations;
using DralaTec.Core.Devices;
using DralaTec.Core.Enums;
using DralaTec.Core.Models.Sales;
using DralaTec.Core.Models.Scales;
using Xunit;

namespace DralaTec.Core.Tests;

public class CoreJobTests
{
    /// <summary>
    /// Each case pairs a raw receiver line with the expected event. A ring line carries an empty
    /// value, and number values lose spaces and hyphens but keep a leading plus, so "+98 912-345"
    /// becomes "+98912345".
    /// </summary>
    [Theory]
    [InlineData("ring", CallerIdEventKind.Ring, "")]
    [InlineData(" NMBR = +98 912-345 ", CallerIdEventKind.Number, "+98912345")]
    [InlineData("NAME = Jane Doe  ", CallerIdEventKind.Name, "Jane Doe")]
    [InlineData("DATE=12/13 10:02", CallerIdEventKind.DateTime, "12/13 10:02")]
    [InlineData("0712-345 678", CallerIdEventKind.Number, "0712345678")]
    public void ParseLine_ReadsEachLineStyle(string line, CallerIdEventKind kind, string value)
    {
        Assert.Equal(new CallerIdEvent(kind, value), CallerIdParser.ParseLine(line));
    }

    [Theory]
    [InlineData("   ")]
    [InlineData("OK")]
    public void ParseLine_GivesNullForBlankAndUnrecognisedLines(string line)
    {
        // Whitespace-only input and an untagged non-number line such as OK give null rather than
        // an event.
        Assert.Null(CallerIdParser.ParseLine(line));
    }

    [Fact]
    public void RfidKeys_DecimalCardHoldsHexFormsAndStoredForm()
    {
        // 305419896 is 0x12345678, so the keys are expected to hold the ten-digit zero-padded
        // decimal, the hex form, the hex with its four bytes reversed, and the NormalizeForStorage
        // result.
        var keys = RfidCardKeys.Build("305419896");

        Assert.Contains("0305419896", keys);
        Assert.Contains("12345678", keys);
        Assert.Contains("78563412", keys);
        Assert.Contains(RfidCardKeys.NormalizeForStorage("305419896"), keys);
    }

    [Fact]
    public void RfidKeys_EightHexCharactersAreReadInBothByteOrders()
    {
        // Colons are dropped and the hex is upper-cased. A1B2C3D4 and its byte-reversed form
        // D4C3B2A1 are each also expected in decimal, as 2712847316 and 3569595041.
        var keys = RfidCardKeys.Build("a1:b2:c3:d4");

        Assert.Contains("A1B2C3D4", keys);
        Assert.Contains("2712847316", keys);
        Assert.Contains("D4C3B2A1", keys);
        Assert.Contains("3569595041", keys);
    }

    [Theory]
    [InlineData(" ")]
    [InlineData("00:00")]
    [InlineData("-:-")]
    public void RfidKeys_NoKeysForBlankZeroOrPunctuation(string raw)
    {
        // An all-zero value and separators alone produce no keys at all.
        Assert.Empty(RfidCardKeys.Build(raw));
    }

    [Fact]
    public void NormalizeForStorage_NullForBlankAndUpperCasesText()
    {
        Assert.Null(RfidCardKeys.NormalizeForStorage("  "));
        Assert.Equal("AB:CD", RfidCardKeys.NormalizeForStorage(" ab:cd "));
    }

    [Fact]
    public void PortFor_ListedModelAndFallback()
    {
        Assert.Equal(5002, ScaleDefaults.PortFor(ScaleModel.SadrLs6));
        // 99 is cast to a model outside the listed ones, so 8899 is the fallback port.
        Assert.Equal(8899, ScaleDefaults.PortFor((ScaleModel)99));
    }

    [Fact]
    public void ScaleRequest_ValidationRejectsOutOfRangeAndBlankName()
    {
        var good = new ScaleRequest { ScaleId = 1, Name = "Counter", IpAddress = "localhost" };
        Assert.True(IsValid(good));
        Assert.False(IsValid(new ScaleRequest { ScaleId = 10000, Name = "Counter", IpAddress = "localhost" }));
        Assert.False(IsValid(new ScaleRequest { ScaleId = 1, Name = " ", IpAddress = "localhost" }));
    }

    [Fact]
    public void WorkstationSpecRequest_ValidationRequiresSpecs()
    {
        Assert.False(IsValid(new WorkstationSpecRequest()));
        Assert.True(IsValid(new WorkstationSpecRequest { Specs = [new WorkstationSpecItem { Id = 1, Text = "Fresh" }] }));
    }

    /// <summary>
    /// validateAllProperties is true, so range and other attributes are checked as well as
    /// Required.
    /// </summary>
    private static bool IsValid(object model) =>
        Validator.TryValidateObject(model, new ValidationContext(model), new List<ValidationResult>(), validateAllProperties: true);
}
