using SolvaRel.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using SolvaRel.GeometryAnalyzer.Models;

namespace SolvaRel.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;

/// <summary>
/// Stands in where cut detection is unwanted; both arguments are ignored.
/// </summary>
public class CutsPrecollectorEmpty : ICutsPrecollector {
    /// <summary>
    /// List of cuts returned by this precollector.
    /// </summary>
    public List<CutInfo> Cuts { get; set; } = [];

    /// <summary>
    /// Returns the cuts list without collecting anything from the element.
    /// </summary>
    public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur) {
        // Returns the same list instance on every call, so items a caller adds stay visible in
        // later calls and through Cuts.
        return Cuts;
    }
}
