/*
 * Holds a NURBS curve with a centre point and start and end tangent points, as ProfileFrameBuilder
 * returns them. The builder uses the curve's start, end and middle-parameter points and the
 * perpendicular lines at both ends. The Spline constructor first rebuilds the database spline as a
 * NurbCurve3d, and the next constructor uses a given curve. The last constructor takes all three
 * points as given. Each constructor sets the plane and its normal from the first three control
 * points before anything else.
 */
using System;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;

namespace SplineCurves
{
    public sealed partial class SplineFrame : CurveBase
    {
        /// <summary>
        /// Both tolerance values passed to the Tolerance constructor are 1e-6.
        /// </summary>
        private Tolerance tolerancia = new Tolerance(1.0E-06, 1.0E-06);

        /// <summary>
        /// Half of pi, a right angle in radians.
        /// </summary>
        private const Double MedioPi = 0.5 * System.Math.PI;

        private Point3d centro;

        private Point3d tangenteInicial;

        private Point3d tangenteFinal;

        private Vector3d normal;

        private Plane plano;

        private NurbCurve3d curva;

        public SplineFrame(Spline spline)
        {
            // Reads control points 0, 1 and 2, so the spline needs at least three control points.
            this.plano = new Plane(spline.GetControlPointAt(0), spline.GetControlPointAt(1), spline.GetControlPointAt(2));
            this.normal = this.plano.Normal;
            NurbCurve3d curva = null;
            // Splines with fit data are rebuilt from their fit points, and all others from their
            // knots, control points and weights.
            if (spline.HasFitData)
            {
                FitData ajusta = spline.FitData;
                // With end tangents, the curve interpolates the fit points with those tangents and
                // keeps the spline's closed state.
                if (ajusta.TangentsExist)
                {
                    var tancod = new Vector3dCollection(2);
                    tancod.Add(ajusta.StartTangent);
                    tancod.Add(ajusta.EndTangent);
                    curva = new NurbCurve3d(ajusta.FitPoints, tancod, spline.Closed);
                }
                else
                {
                    // Without tangents, zero vectors are passed and both flags are false.
                    curva = new NurbCurve3d(ajusta.FitPoints, new Vector3d(), new Vector3d(), false, false);
                }
            }
            else
            {
                NurbsData sd = spline.NurbsData;
                // Knots are copied one at a time from the DoubleCollection into the KnotCollection
                // that the NurbCurve3d constructor takes.
                DoubleCollection col = sd.GetKnots();
                KnotCollection kncol = new KnotCollection();
                for (DoubleCollectionEnumerator dd = col.GetEnumerator(); dd.MoveNext();)
                {
                    kncol.Add(dd.Current);
                }
                Point3dCollection pc = sd.GetControlPoints();
                // Rational splines pass their weights on, and non-rational ones are built without
                // weights. Both keep the degree and the periodic flag.
                if (sd.Rational)
                {
                    DoubleCollection wc = sd.GetWeights();
                    curva = new NurbCurve3d(sd.Degree, kncol, pc, wc, sd.Periodic);
                }
                else
                {
                    curva = new NurbCurve3d(sd.Degree, kncol, pc, sd.Periodic);
                }
            }
            // The frame is fitted from the start point, the end point and the point at the middle
            // parameter, each end paired with the line perpendicular to the curve there.
            Point3d punto1 = curva.EvaluatePoint(curva.StartParam);
            Line3d linea1 = new Line3d(punto1, this.PerpendicularAt(punto1, curva));
            LinePointPair parInicial = new LinePointPair(linea1, punto1);
            Point3d punto3 = curva.EvaluatePoint(curva.EndParam);
            Line3d linea3 = new Line3d(punto3, this.PerpendicularAt(punto3, curva));
            LinePointPair parFinal = new LinePointPair(linea3, punto3);
            // The middle point is at the mid parameter, not at mid length. For example, parameters
            // 0 to 4 are sampled at 2.
            Point3d punto2 = curva.EvaluatePoint((curva.StartParam + curva.EndParam) * 0.5);
            ProfileFrameBuilder perfil = new ProfileFrameBuilder(parInicial, parFinal, punto2);
            // Any status other than Ok throws ArgumentException. At that point only plano and
            // normal have been assigned.
            if (perfil.Status != ProfileStatus.Ok) throw new ArgumentException(StringResources.GetString(628));
            this.curva = curva;
            this.centro = perfil.GetCenter();
            this.tangenteInicial = perfil.GetStartTangentPoint();
            this.tangenteFinal = perfil.GetEndTangentPoint();
        }
        /// <summary>
        /// Runs the same steps as the Spline constructor on a curve already in NurbCurve3d form,
        /// and stores that curve object itself.
        /// </summary>
        public SplineFrame(NurbCurve3d curva)
        {
            this.plano = new Plane(curva.ControlPointAt(0), curva.ControlPointAt(1), curva.ControlPointAt(2));
            this.normal = this.plano.Normal;
            Point3d punto1 = curva.EvaluatePoint(curva.StartParam);
            Line3d linea1 = new Line3d(punto1, this.PerpendicularAt(punto1, curva));
            LinePointPair parInicial = new LinePointPair(linea1, punto1);
            Point3d punto3 = curva.EvaluatePoint(curva.EndParam);
            Line3d linea3 = new Line3d(punto3, this.PerpendicularAt(punto3, curva));
            LinePointPair parFinal = new LinePointPair(linea3, punto3);
            Point3d punto2 = curva.EvaluatePoint((curva.StartParam + curva.EndParam) * 0.5);
            ProfileFrameBuilder perfil = new ProfileFrameBuilder(parInicial, parFinal, punto2);
            if (perfil.Status != ProfileStatus.Ok) throw new ArgumentException(StringResources.GetString(628));
            this.curva = curva;
            this.centro = perfil.GetCenter();
            this.tangenteInicial = perfil.GetStartTangentPoint();
            this.tangenteFinal = perfil.GetEndTangentPoint();
        }
        /// <summary>
        /// Takes the centre and tangent points as given, with no ProfileFrameBuilder check. Only
        /// the plane and normal are derived here.
        /// </summary>
        public SplineFrame(NurbCurve3d curva, Point3d centro, Point3d tangenteInicial, Point3d tangenteFinal)
        {
            this.plano = new Plane(curva.ControlPointAt(0), curva.ControlPointAt(1), curva.ControlPointAt(2));
            this.normal = this.plano.Normal;
            this.curva = curva;
            this.centro = centro;
            this.tangenteInicial = tangenteInicial;
            this.tangenteFinal = tangenteFinal;
        }
    }
}
