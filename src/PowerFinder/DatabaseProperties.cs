/*
 * Two plain value holders. ProgramVersions keeps three version strings for the program, database
 * and updater. DGVWidths keeps integer layout settings: grid column widths, two split distances
 * and a zoom value. Both are structs, so assigning one copies every field, and a default instance
 * reads null for each string and zero for each int. Every property reads or writes its backing
 * field directly with no checks, so zero or negative values pass through unchanged.
 */
using System.Xml.Serialization;

namespace PowerFinder
{
  /// <summary>
  /// Przechowuje informacje o wersjach programu, bazy danych i aktualizatora.
  /// </summary>
  public struct ProgramVersions
  {
    /// <summary>
    /// Kept as plain text, so no version format is parsed, compared or validated here.
    /// </summary>
    private string programVersion;

    public string ProgramVersion
    {
      get { return programVersion; }
      set { programVersion = value; }
    }
    private string databaseVersion;

    public string DatabaseVersion
    {
      get { return databaseVersion; }
      set { databaseVersion = value; }
    }
    private string updaterVersion;

    public string UpdaterVersion
    {
      get { return updaterVersion; }
      set { updaterVersion = value; }
    }

  }

  /// <summary>
  /// Struktura przechowująca informacje o szerokości kolumn DataGridView
  /// </summary>
  public struct DGVWidths
  {
    /// <summary>
    /// Column widths have no lower or upper bound, so a default DGVWidths has every width at zero.
    /// </summary>
    private int producentWidth;

    public int ProducentWidth
    {
      get { return producentWidth; }
      set { producentWidth = value; }
    }

    private int modelWidth;

    public int ModelWidth
    {
      get { return modelWidth; }
      set { modelWidth = value; }
    }

    private int vehicleWidth;

    public int VehicleWidth
    {
      get { return vehicleWidth; }
      set { vehicleWidth = value; }
    }

    private int engineWidth;

    public int EngineWidth
    {
      get { return engineWidth; }
      set { engineWidth = value; }
    }

    private int ccmWidth;

    public int CcmWidth
    {
      get { return ccmWidth; }
      set { ccmWidth = value; }
    }

    private int fuelWidth;

    public int FuelWidth
    {
      get { return fuelWidth; }
      set { fuelWidth = value; }
    }

    private int powerWidth ;

    public int PowerWidth
    {
      get { return powerWidth; }
      set { powerWidth = value; }
    }

    private int turboTypeWidth;

    public int TurboTypeWidth
    {
      get { return turboTypeWidth; }
      set { turboTypeWidth = value; }
    }

    private int turboNoWidth;

    public int TurboNoWidth
    {
      get { return turboNoWidth; }
      set { turboNoWidth = value; }
    }

    private int zamiennikWidth;

    public int ZamiennikWidth
    {
      get { return zamiennikWidth; }
      set { zamiennikWidth = value; }
    }

    private int zamiennik2Width;

    public int Zamiennik2Width
    {
      get { return zamiennik2Width; }
      set { zamiennik2Width = value; }
    }

    private int oemWidth;

    public int OemWidth
    {
      get { return oemWidth; }
      set { oemWidth = value; }
    }

    private int yearWidth;

    public int YearWidth
    {
      get { return yearWidth; }
      set { yearWidth = value; }
    }

    private int descWidth;

    public int DescWidth
    {
      get { return descWidth; }
      set { descWidth = value; }
    }

    /// <summary>
    /// The two split distances sit beside the column widths, so one DGVWidths value carries both
    /// the grid and the splitter layout together.
    /// </summary>
    private int split1Distance;

    public int Split1Distance
    {
      get { return split1Distance; }
      set { split1Distance = value; }
    }

    private int split2Distance;

    public int Split2Distance
    {
      get { return split2Distance; }
      set { split2Distance = value; }
    }

    /// <summary>
    /// No range or unit is fixed for this value; any int is stored as given.
    /// </summary>
    private int zoom;

    public int Zoom
    {
      get { return zoom; }
      set { zoom = value; }
    }

  }





}
