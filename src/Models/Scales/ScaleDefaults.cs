/*
 * Maps each scale model to its default network port, with 8899 for any model not listed.
 */
using DralaTec.Core.Enums;

namespace DralaTec.Core.Models.Scales;

public static class ScaleDefaults
{
    public static int PortFor(ScaleModel model) => model switch
    {
        ScaleModel.Radin6700 => 8899,
        ScaleModel.RadinMk2 => 3000,
        ScaleModel.DibalM525 => 3000,
        ScaleModel.SadrLsg => 33581,
        ScaleModel.SadrTsg => 33581,
        ScaleModel.SadrPlus => 5000,
        ScaleModel.SadrLs6 => 5002,
        _ => 8899
    };
}
