using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace SolvaRel.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            // https://stackoverflow.com/questions/23762564/how-to-determine-if-two-curve-strands-are-duplicates-c-sharp
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                // Hash is built from both end points' string forms in either order, so reversed
                // lines, which AreLinesEqual takes as equal, share a hash.
                return CurveUtils.GetEndPoint(obj, 0).ToString().GetHashCode() ^ CurveUtils.GetEndPoint(obj, 1).ToString().GetHashCode();
            }
            catch
            { 
            }
            // Any exception from the end-point hash falls back to the object's own hash code.
            return obj.GetHashCode();
        }
    }
}
