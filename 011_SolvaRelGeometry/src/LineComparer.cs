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
                // Hash is built from both end points' string forms in order, so equal lines must
                // have identically formatted end points in the same order to share a hash.
                return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch
            { 
            }
            // Any exception from the end-point hash falls back to the object's own hash code.
            return obj.GetHashCode();
        }
    }
}
