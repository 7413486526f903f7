/*
 * Carries the validated input for creating or editing a scale: id, name, network address, model
 * and enabled flag.
 */
using System.ComponentModel.DataAnnotations;
using DralaTec.Core.Enums;

namespace DralaTec.Core.Models.Sales;

public class ScaleRequest
{
    /// <summary>
    /// Zero is accepted as a scale id.
    /// </summary>
    [Range(0, 9999)]
    public int ScaleId { get; set; }

    [Required]
    [MaxLength(100)]
    public string Name { get; set; } = string.Empty;

    [Required]
    [MaxLength(100)]
    public string IpAddress { get; set; } = string.Empty;

    /// <summary>
    /// Defaults to 8899, the same port ScaleDefaults gives for Radin6700 and unlisted models.
    /// </summary>
    [Range(1, 65535)]
    public int Port { get; set; } = 8899;

    public ScaleModel Model { get; set; }

    public bool IsEnabled { get; set; } = true;
}
