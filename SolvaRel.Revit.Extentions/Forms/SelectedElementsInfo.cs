/*
 * Holds a snapshot of one Revit element's placement: its id, insertion point and host, plus
 * optional facing and hand orientation vectors and a rotation value, all readable and replaceable
 * through properties.
 */
using Autodesk.Revit.DB;

namespace SolvaRel.Revit.Extentions.Forms
{
	public class SelectedElementsInfo
	{
		#region Fields

		private ElementId _id;
		private XYZ _insertionPoint;
		private Element _host;
		private XYZ _facingOrientation;
		private XYZ _handOrientation;
		private double _rotation;

		#endregion

		#region Property

		public XYZ HandOrientation
		{
			get => _handOrientation;
			set => _handOrientation = value;
		}

		public XYZ FacingOrientation 
		{ get => _facingOrientation; 
			set => _facingOrientation = value; 
		}

		public double Rotation 
		{
			get => _rotation; 
			set => _rotation = value; 
		}

		public Element Host { get => _host; set => _host = value; }

		#endregion

		#region constructor

		/// <summary>
		/// Leaves FacingOrientation and HandOrientation null and Rotation at 0, so callers using
		/// this overload must set or check them before use.
		/// </summary>
		public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
		{
			_id = id;
			_insertionPoint = insertionPoint;
			_host = host;
		}
		/// <summary>
		/// The arguments come in the order facing, rotation, then hand orientation, which differs
		/// from the field order.
		/// </summary>
		public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host,XYZ facing , double rotation ,XYZ handOrientation)
		{
			_id = id;
			_insertionPoint = insertionPoint;
			_host = host;
			_facingOrientation = facing;
			_rotation = rotation;
			_handOrientation = handOrientation;
		}

		#endregion

		public XYZ InsertionPoint { get => _insertionPoint; set => _insertionPoint = value; }
		/// <summary>
		/// Id is settable too, so one instance can be reassigned to describe another element.
		/// </summary>
		public ElementId Id { get => _id; set => _id = value; }
	}
}
