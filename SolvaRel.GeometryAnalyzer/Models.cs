namespace SolvaRel.GeometryAnalyzer.Models;

public class CutInfo {
}

public class FaceInfo {
}
