/*
 * Builds triangular infill as zigzag strands that bounce between bounds taken from StartPoint and
 * EndPoint, which the tests treat as the high and low corners. A point P5 is moved by pairs of
 * fixed step vectors, and each intermediate position becomes a vertex. On crossing a bound, a few
 * closing vertices are appended, the strand is stored, and the walk turns back, shifted by a third
 * vector. Even layers use one sweep, while odd layers use a lead-in walk, an upward sweep and a
 * downward sweep.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PolygonPaths;
using PolygonSets;
using LongGeometry;
using Infill.Base;
using App.Slicing.Session;

namespace TriangularInfillPatterns
{
	public class TriangularInfill : InfillPatternBase
	{
		public TriangularInfill(ISlicingSession session)
		{
			// For the same setting, this spacing is 1.7 times smaller than the honeycomb's.
			LineSpacing = 1e+07f * session.Configuration.IV_InfillIncrement / 1.7;
		}
		public override PolygonSet CreateEvenPaths()
		{
			PolygonSet  total = new PolygonSet();
			// Each vector is (L·sin a, L·cos a) with L = LineSpacing, so P1 ≈ (−0.259L, 0.966L),
			// P2 ≈ (−0.966L, 0.259L) and P4 ≈ (−0.707L, −0.707L).
			LongPair
				P1 = new LongPair(LineSpacing * Math.Sin(-0.2617993877991494), LineSpacing * Math.Cos(-0.2617993877991494)),
				P2 = new LongPair(LineSpacing * Math.Sin(-1.3089969389957472), LineSpacing * Math.Cos(-1.3089969389957472)),
				P4 = new LongPair(LineSpacing * Math.Sin(-2.356194490192345), LineSpacing * Math.Cos(-2.356194490192345));
			LongPair P5 = new LongPair(EndPoint.First, EndPoint.Second);
			bool IReverse = false;
			Polygon2 p3 = new Polygon2();
			do
			{
				if (IReverse)
				{
					// Return step: −P2 then −P1 moves P5 by about (+1.225L, −1.225L). The closing
					// −P4 shift below only repositions P5 and is not stored as a vertex.
					P5 = new LongPair(P5.First - P2.First, P5.Second - P2.Second);
					p3.Add(P5);
					P5 = new LongPair(P5.First - P1.First, P5.Second - P1.Second);
					p3.Add(P5);
					if (P5.Second < EndPoint.Second || P5.First> StartPoint.First)
					{
						P5 = new LongPair(P5.First - P2.First, P5.Second - P2.Second);
						p3.Add(P5);
						P5 = new LongPair(P5.First - P1.First, P5.Second - P1.Second);
						p3.Add(P5);
						P5 = new LongPair(P5.First - P2.First, P5.Second - P2.Second);
						p3.Add(P5);
						P5 = new LongPair(P5.First - P4.First, P5.Second - P4.Second);
						total.Add(p3);
						IReverse = false;
						p3 = new Polygon2();


					}
				}
				else
				{
					// Outward step: +P1 then +P2 moves P5 by about (−1.225L, +1.225L), toward
					// lower X and higher Y.
					P5 = new LongPair(P5.First + P1.First, P5.Second + P1.Second);
					p3.Add(P5);
					P5 = new LongPair(P5.First + P2.First, P5.Second + P2.Second);
					p3.Add(P5);
					// Past the low-X or high-Y bound, three more vertices and the −P4 shift, about
					// (+0.707L, +0.707L), are added before the strand is stored.
					if (P5.First< EndPoint.First || P5.Second> StartPoint.Second)
					{
						IReverse = true;
						P5 = new LongPair(P5.First + P1.First, P5.Second + P1.Second);
						p3.Add(P5);
						P5 = new LongPair(P5.First + P2.First, P5.Second + P2.Second);
						p3.Add(P5);
						P5 = new LongPair(P5.First + P1.First, P5.Second + P1.Second);
						p3.Add(P5);
						P5 = new LongPair(P5.First - P4.First, P5.Second - P4.Second);
						p3.Add(P5);
						total.Add(p3);
						p3  = new Polygon2();
					}
				}
			} 
			// Each turn's −P4 shift moves the strands toward StartPoint, and the loop ends once P5
			// reaches it in both X and Y.
			while ( P5.First< StartPoint.First 
				|| P5.Second< StartPoint.Second );
			return total;
		}
		public override PolygonSet CreateOddPaths()
		{
			// P3 equals the even layer's P4, and P5 starts one −P2 step from EndPoint.
			LongPair P1 = new LongPair(LineSpacing * Math.Sin(-0.2617993877991494), LineSpacing * Math.Cos(-0.2617993877991494)),
				P2 = new LongPair(LineSpacing * Math.Sin(-1.3089969389957472), LineSpacing * Math.Cos(-1.3089969389957472)),
				P3 = new LongPair(LineSpacing * Math.Sin(-2.356194490192345), LineSpacing * Math.Cos(-2.356194490192345)),
				P5 = new LongPair(EndPoint.First - P2.First, EndPoint.Second - P2.Second);
			bool IReverse = false;
			Polygon2 p3 = new Polygon2();
			do
			{
				// The lead-in walk only seeds the third sweep through its last point. p3 itself is
				// never returned.
				P5 = new LongPair(P5.First - P1.First, P5.Second - P1.Second);
				p3.Add(P5);
				P5 = new LongPair(P5.First - P2.First, P5.Second - P2.Second);
				p3.Add(P5);
			} 
			while (P5.Second > StartPoint.Second
				|| P5.First < EndPoint.First);
			PolygonSet total = new PolygonSet();
			Polygon2 p = new Polygon2();
			do
			{
				if (IReverse)
				{
					P5 = new LongPair(P5.First + P2.First, P5.Second + P2.Second);
					p.Add(P5);
					P5 = new LongPair(P5.First + P3.First, P5.Second + P3.Second);
					p.Add(P5);
					if (P5.First < EndPoint.First)
					{
						IReverse = false;
						P5 = new LongPair(P5.First + P2.First, P5.Second + P2.Second);
						p.Add(P5);
						P5 = new LongPair(P5.First + P3.First, P5.Second + P3.Second);
						p.Add(P5);
						P5 = new LongPair(P5.First + P2.First, P5.Second + P2.Second);
						p.Add(P5);
						P5 = new LongPair(P5.First + P1.First, P5.Second + P1.Second);
						total.Add(p);
						p  = new Polygon2();

					}
				}
				else
				{

					// −P3 then −P2 moves P5 by about (+1.673L, +0.448L) per pass.
					P5 = new LongPair(P5.First - P3.First, P5.Second - P3.Second);
					p.Add(P5);
					P5 = new LongPair(P5.First - P2.First, P5.Second - P2.Second);
					p.Add(P5);
					// The +P1 shift, about (−0.259L, +0.966L), lifts the next strand without
					// becoming a vertex.
					if (P5.Second > StartPoint.Second || P5.First > StartPoint.First)
					{
						IReverse = true;
						P5 = new LongPair(P5.First - P3.First, P5.Second - P3.Second);
						p.Add(P5);
						P5 = new LongPair(P5.First - P2.First, P5.Second - P2.Second);
						p.Add(P5);
						P5 = new LongPair(P5.First - P3.First, P5.Second - P3.Second);
						p.Add(P5);
						P5 = new LongPair(P5.First + P1.First, P5.Second + P1.Second);
						total.Add(p);
						p  = new Polygon2();

					}
				}

			} while (P5.First > EndPoint.First
				|| P5.Second < StartPoint.Second);
			// The third sweep starts one −P1 step, about (+0.259L, −0.966L), below the lead-in's
			// end and works downward.
			PolygonSet total2 = new PolygonSet();
			P5 = p3.Last();
			P5 = new LongPair(P5.First - P1.First, P5.Second - P1.Second);

			// IReverse and p start afresh, so a strand unfinished in the first sweep is not
			// joined to this one.
			IReverse = false;
			p = new Polygon2();
			do
			{
				if (IReverse)
				{
					P5 = new LongPair(P5.First + P3.First, P5.Second + P3.Second);
					p.Add(P5);
					P5 = new LongPair(P5.First + P2.First, P5.Second + P2.Second);
					p.Add(P5);
					// Unlike the second sweep, the −P1 shift here is stored as a vertex.
					if (P5.Second < EndPoint.Second)
					{
						IReverse = false;
						P5 = new LongPair(P5.First + P3.First, P5.Second + P3.Second);
						p.Add(P5);
						P5 = new LongPair(P5.First + P2.First, P5.Second + P2.Second);
						p.Add(P5);
						P5 = new LongPair(P5.First + P3.First, P5.Second + P3.Second);
						p.Add(P5);
						P5 = new LongPair(P5.First - P1.First, P5.Second - P1.Second);
						p.Add(P5);
						total2.Add(p);
						p  = new Polygon2();

					}
				}
				else
				{

					P5 = new LongPair(P5.First - P2.First, P5.Second - P2.Second);
					p.Add(P5);
					P5 = new LongPair(P5.First - P3.First, P5.Second - P3.Second);
					p.Add(P5);
					if (P5.First > StartPoint.First)
					{
						IReverse = true;
						P5 = new LongPair(P5.First - P2.First, P5.Second - P2.Second);
						p.Add(P5);
						P5 = new LongPair(P5.First - P3.First, P5.Second - P3.Second);
						p.Add(P5);
						P5 = new LongPair(P5.First - P2.First, P5.Second - P2.Second);
						p.Add(P5);
						P5 = new LongPair(P5.First - P1.First, P5.Second - P1.Second);
						p.Add(P5);
						total2.Add(p);
						p  = new Polygon2();

					}
				}

			} while (P5.Second > EndPoint.Second
				|| P5.First < StartPoint.First);
			// The downward strands come first in the result, followed by the upward ones.
			PolygonSet total3 = new PolygonSet();
			total3.AddRange(total2); total3.AddRange(total);
			return total3;
		}
	}
}
