/*
 * Fills a ClipResult with bolt-pattern geometry and one force value for either the main clip side
 * or the web side, chosen by secondSide. Gauge and spacing sums feed the distances, which become
 * thickness-scaled arms and then the force.
 */
using System.Windows;
using BraveRex;
using EC3.Data;
namespace EC3.Calc {
	public partial class BBClipCalc : BaseCalc {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ComputeBoltForce(ClipInput b,bool secondSide,ref ClipResult d)
		{
			// When this check fails the method returns before d is reset, so the caller's result
			// keeps its earlier contents.
			if(!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(448))
				return;
			d=default(ClipResult);
			d.Columns=b.Columns;
			d.Rows=b.Rows;
			d.Diameter=BraveRex.Converters.Units.MilliToValue(b.Diameter);
			d.Pitch=ToLength(b.Pitch);
			double gaugeSum=0;
			for(int g=0;g<Count(b.Gauges);g++)
				gaugeSum+=b.Gauges[g];
			double spacingSum=0;
			for(int i=0;i<Count(b.Spacings);i++)
				spacingSum+=b.Spacings[i];
			if(secondSide)
			{
				d.Scale=ToLength(b.WebThickness);
				d.Shear=b.WebShear;
				d.BoltCount=ToDouble(ToInt(CountOf(b.WebBolts)));
				d.HorizontalDistance=ToLength(b.Offset-b.WebOffset+gaugeSum);
				// A non-negative Clearance selects the top-end values and a negative one the
				// bottom-end values; only the part of the extension beyond its limit is added.
				if(b.Clearance>=0)
				{
					double l=spacingSum+b.TopEnd;
					if(b.TopExtension>b.TopLimit)
						l+=b.TopExtension-b.TopLimit;
					d.VerticalDistance=ToLength(l);
				}
				else
				{
					double m=spacingSum+b.BottomEnd;
					if(b.BottomExtension>b.BottomLimit)
						m+=b.BottomExtension-b.BottomLimit;
					d.VerticalDistance=ToLength(m);
				}
			}
			else
			{
				d.Scale=b.IsAngle ? GetLongLeg(b)==LongLeg.ToSecond ? ToLength(b.SecondLegThickness) : ToLength(b.FirstLegThickness) : ToLength(b.PlateThickness);
				d.Shear=b.IsAngle ? b.AngleShear : b.PlateShear;
				d.BoltCount=ToDouble(ToInt(CountOf(b.Bolts)));
				if(b.IsAngle)
					d.HorizontalDistance=GetLongLeg(b)==LongLeg.ToSecond ? ToLength(b.SecondLegEdge-b.Offset) : ToLength(b.FirstLegEdge-b.Offset);
				else
					d.HorizontalDistance=ToLength(b.PlateEdge-b.Offset);
				double n=b.IsAngle ? b.AngleHeight : b.PlateHeight;
				n-=b.Clearance>=0 ? b.TopEnd : b.BottomEnd;
				d.VerticalDistance=ToLength(n);
			}
			// Example: distance 100, pitch 30, 2 columns gives 100 - 30*1.5 = 55, then multiplied
			// by Scale.
			d.HorizontalArm=(d.HorizontalDistance-d.Pitch*(d.Columns-0.5))*d.Scale;
			d.VerticalArm=(d.VerticalDistance-d.Pitch*(d.Rows-0.5))*d.Scale;
			// Equal end distances and matching adjacent spacings make the pattern regular; with
			// two or fewer rows the loop is skipped, so equal ends alone suffice.
			bool regular=false;
			if(b.BottomEnd==b.TopEnd)
			{
				regular=true;
				for(int r=1;r<b.Rows-1;r++)
				{
					if(b.Spacings[r-1]!=b.Spacings[r])
					{
						regular=false;
						break;
					}
				}
			}
			// The bolt-count term is halved unless the pattern is regular and there is no moment.
			if(regular && b.Moment==0)
				d.Force=d.BoltCount*d.HorizontalArm/b.HorizontalLever+1/Factor(3)*d.Shear*d.VerticalArm/b.VerticalLever;
			else
				d.Force=0.5*d.BoltCount*d.HorizontalArm/b.HorizontalLever+1/Factor(3)*d.Shear*d.VerticalArm/b.VerticalLever;
			d.Force=ToForce(d.Force);
		}
	}
}
