/*
 * Returns a scale's settings together with an IsActive flag kept apart from the stored IsEnabled
 * setting.
 */
using DralaTec.Core.Enums;

namespace DralaTec.Core.Models.Sales;

public class ScaleResponse
{
    /// <summary>
    /// Leaves strings empty and numbers and flags at their defaults, for callers that fill
    /// properties one by one.
    /// </summary>
    public ScaleResponse()
    {
    }

    /// <summary>
    /// Sets all seven properties at once, taking each in the same order as the properties listed
    /// below.
    /// </summary>
    public ScaleResponse(int scaleId, string name, string ipAddress, int port, ScaleModel model, bool isEnabled, bool isActive)
    {
        ScaleId = scaleId;
        Name = name;
        IpAddress = ipAddress;
        Port = port;
        Model = model;
        IsEnabled = isEnabled;
        IsActive = isActive;
    }

    public int ScaleId { get; set; }
    public string Name { get; set; } = string.Empty;
    public string IpAddress { get; set; } = string.Empty;
    public int Port { get; set; }
    public ScaleModel Model { get; set; }
    public bool IsEnabled { get; set; }
    public bool IsActive { get; set; }
}
