using DralaTec.Core.Devices;
using DralaTec.Core.Models.Sales;

// Stands in for the application: card numbers come as arguments, caller-ID receiver output on
// standard input.
foreach (var card in args)
{
    Console.WriteLine($"{card}: stored as {RfidCardKeys.NormalizeForStorage(card)}; keys {string.Join(", ", RfidCardKeys.Build(card))}");
}

string? line;
while ((line = Console.ReadLine()) is not null)
{
    var callerIdEvent = CallerIdParser.ParseLine(line);
    Console.WriteLine(callerIdEvent is null ? $"ignored: {line}" : $"{callerIdEvent.Kind}: {callerIdEvent.Value}");
}
