using Autodesk.Revit.DB;

namespace SolvaRel.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// Lines are equal when their end points match, in either direction.
        /// </summary>
        public static bool AreLinesEqual(Line a, Line b)
        {
            XYZ a0 = CurveUtils.GetEndPoint(a, 0), a1 = CurveUtils.GetEndPoint(a, 1);
            XYZ b0 = CurveUtils.GetEndPoint(b, 0), b1 = CurveUtils.GetEndPoint(b, 1);
            return (a0.IsAlmostEqualTo(b0) && a1.IsAlmostEqualTo(b1)) || (a0.IsAlmostEqualTo(b1) && a1.IsAlmostEqualTo(b0));
        }
    }

    public static class CurveUtils
    {
        public static XYZ GetEndPoint(Curve curve, int index) => curve.GetEndPoint(index);
    }
}
