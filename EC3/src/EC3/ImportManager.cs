/*
 * Picks the importer class that matches the connection type of the project's element and passes
 * the project data to it. Each call creates a new importer, so no state is kept between calls.
 * UpdateConnection runs the importer's Initialize first and updates only if it succeeds.
 * ChangeBarsConnection supports fewer types and calls the importer directly.
 */
using EC3.Data;
using EC3.ImportRSA;
using System.Runtime.CompilerServices;

namespace EC3;

public class ImportManager
{
  #region Public Methods

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void UpdateConnection(ProjectData projectData)
  {
    ConnImport connImport;

    // Connection types without a case leave the importer null, so the method returns without doing
    // anything for them.
    switch (projectData.Element.Type)
    {
      case ConnectionType.RTubeEndplate:
        connImport = new RectangularTubeSection();
        break;

      case ConnectionType.CTubeBase:
        connImport = new CircularHollowSectionFilter();
        break;

      case ConnectionType.Apex:
        connImport = new ApexImport();
        break;

      case ConnectionType.RTubeBase:
        connImport = new RectangularHollowSectionFilter();
        break;

      case ConnectionType.CTubeEndplate:
        connImport = new CircularTubeSection();
        break;

      case ConnectionType.BBClip:
        connImport = new BBClipImport();
        break;

      case ConnectionType.Splice:
        connImport = new SpliceImport();
        break;

      case ConnectionType.TubeTruss:
        connImport = new TubeTrussConnImport();
        break;

      case ConnectionType.BCF:
        connImport = new BCFImport();
        break;

      case ConnectionType.ColBase:
        connImport = new EC3.ImportStructRSA.ColBaseConnImport();
        break;

      default:
        connImport = null;
        break;
    }

    if (connImport == null) return;
    // A false result from Initialize skips the update without any error, so callers cannot tell it
    // apart from an unsupported type.
    if (!connImport.Initialize(projectData)) return;

    connImport.UpdateConnection(projectData);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void ChangeBarsConnection(ProjectData projectData)
  {
    ConnImport connImport;

    // Only five types are handled here. Both endplate types share one importer, while
    // UpdateConnection uses a separate class for each of them.
    switch (projectData.Element.Type)
    {
      case ConnectionType.Splice:
        connImport = new SpliceImport();
        break;

      case ConnectionType.RTubeEndplate:
      case ConnectionType.CTubeEndplate:
        connImport = new TubeEndplateImport();
        break;

      case ConnectionType.BCF:
        connImport = new BCFImport();
        break;

      case ConnectionType.BBClip:
        connImport = new BBClipImport();
        break;

      case ConnectionType.Apex:
        connImport = new ApexImport();
        break;

      default:
        return;
    }

    // Unlike UpdateConnection, no Initialize call comes before this one.
    connImport.ChangeBarsConnection(projectData);
  }

  #endregion Public Methods
}
