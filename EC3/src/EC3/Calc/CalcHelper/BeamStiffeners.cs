/*
 * Holds one fixed set of beam stiffener and flange dimensions, weld size and angle, set once by
 * the constructor and exposed through read-only properties.
 */
using EC3.Data;

namespace EC3.Calc.CalcHelper
{
  public class BeamStiffeners
  {
    private bool FLANGE;
    private bool STIFPRESENT;
    private double HEIGHT;
    private double HSTIFFENR;
    private double HTHICK;
    private double FLANGWIDTH;
    private double FLANGTHICK;
    private double WELD;
    private double ANGLE;

    /// <summary>
    /// Stores each argument unchanged with no range or sign check, so zero or negative sizes pass
    /// through to whatever reads them.
    /// </summary>
    public BeamStiffeners(
      bool sitfIspresent,
      bool flangeIspresent,
      double stifHeigth,
      double stifLength,
      double stifThickness,
      double flangeWidth,
      double flangeThickness,
      double weld,
      double ang)
    {
      STIFPRESENT = sitfIspresent;
      FLANGE = flangeIspresent;
      HEIGHT = stifHeigth;
      HSTIFFENR = stifLength;
      HTHICK = stifThickness;
      FLANGWIDTH = flangeWidth;
      FLANGTHICK = flangeThickness;
      WELD = weld;
      ANGLE = ang;
    }

    public bool IsPresent => STIFPRESENT;

    public bool IsFalnge => FLANGE;

    public double Height => HEIGHT;

    /// <summary>
    /// Reads HSTIFFENR, which the constructor fills from stifLength.
    /// </summary>
    public double Length => HSTIFFENR;

    public double Thickness => HTHICK;

    public double FlangeThickness => FLANGTHICK;

    public double FlangeWidth => FLANGWIDTH;

    public double WeldThickness => WELD;

    public double Angle => ANGLE;
  }
}
