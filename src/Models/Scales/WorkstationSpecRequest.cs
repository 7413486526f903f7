/*
 * Defines a request holding at least one workstation spec, each with a non-negative id and
 * required text.
 */
using System.ComponentModel.DataAnnotations;

namespace DralaTec.Core.Models.Scales;

public sealed class WorkstationSpecItem
{
    [Range(0, int.MaxValue)]
    public int Id { get; set; }

    [Required]
    public string Text { get; set; } = string.Empty;
}

public sealed class WorkstationSpecRequest
{
    [Required]
    [MinLength(1)]
    public WorkstationSpecItem[] Specs { get; set; } = Array.Empty<WorkstationSpecItem>();
}
