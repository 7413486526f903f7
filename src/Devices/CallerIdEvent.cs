/*
 * Holds one caller ID event as an immutable kind-and-text pair, compared by value.
 */
namespace DralaTec.Core.Devices;

public sealed record CallerIdEvent(CallerIdEventKind Kind, string Value);
