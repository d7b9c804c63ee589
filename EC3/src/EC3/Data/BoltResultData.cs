/*
 * Holds one bolt group's layout values as result data. The BoltData constructor copies counts,
 * diameter and class, converts edge distances and width with Units.ValueToMilli and rounds them to
 * two decimals, and flattens the two spacing lists into text. Properties read and replace the
 * backing fields directly, and N derives the bolt total from the two counts.
 */
using System;
using EC3.Reports;
using BraveRex.Converters;

namespace EC3.Data
{
  public partial class BoltResultData
  {
    private ResultDouble diameter;
    private string boltClass;
    private int columnCount;
    private int rowCount;
    private ResultDouble distanceUpper;
    private ResultDouble distanceLower;
    private ResultDouble distanceSide;
    private ResultDouble distanceSideRight;
    /// <summary>
    /// Concatenated row spacing text with a trailing separator, for example "70 mm, 80 mm, " for
    /// two spacings, or empty when the list has none.
    /// </summary>
    private string spacesText;
    private string columnSpacesText;
    private ResultDouble width;

    /// <summary>
    /// Parameterless construction leaves every ResultDouble at 0.0, both strings empty and both
    /// counts at 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BoltResultData()
    {
      this.diameter = (ResultDouble) 0.0;
      this.boltClass = string.Empty;
      this.distanceUpper = (ResultDouble) 0.0;
      this.distanceLower = (ResultDouble) 0.0;
      this.distanceSide = (ResultDouble) 0.0;
      this.distanceSideRight = (ResultDouble) 0.0;
      this.spacesText = string.Empty;
      this.columnSpacesText = string.Empty;
      this.width = (ResultDouble) 0.0;
      PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
      // Only this constructor calls ExchangeNullPropertiesToDefaultResultDouble. It runs after
      // all fields have been assigned.
      ReflectiveProtectionAgainstNull.ExchangeNullPropertiesToDefaultResultDouble(this);
    }

    /// <summary>
    /// Every field gets a default first, so nothing stays unassigned before it is overwritten from
    /// bolt. Bolt must be non-null, because the member access below throws otherwise.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BoltResultData(BoltData bolt)
    {
      this.diameter = (ResultDouble) 0.0;
      this.boltClass = string.Empty;
      this.distanceUpper = (ResultDouble) 0.0;
      this.distanceLower = (ResultDouble) 0.0;
      this.distanceSide = (ResultDouble) 0.0;
      this.distanceSideRight = (ResultDouble) 0.0;
      this.spacesText = string.Empty;
      this.columnSpacesText = string.Empty;
      this.width = (ResultDouble) 0.0;
      PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();

      // Diameter is copied as given. Unlike the distances and width, it is not passed through
      // Units.ValueToMilli and is not rounded.
      this.diameter = (ResultDouble) bolt.Diameter;
      this.boltClass = bolt.Class;
      this.columnCount = bolt.ColumnCount;
      this.rowCount = bolt.RowsCount;
      // Each distance is converted first and then rounded to two decimals with Math.Round's
      // default to-even midpoint rule. For example, 45.678 after conversion becomes 45.68.
      this.distanceUpper = (ResultDouble) Math.Round(Units.ValueToMilli(bolt.DistanceUpper), 2);
      this.distanceLower = (ResultDouble) Math.Round(Units.ValueToMilli(bolt.DistanceLower), 2);
      this.distanceSide = (ResultDouble) Math.Round(Units.ValueToMilli(bolt.DistanceSide), 2);
      this.distanceSideRight = (ResultDouble) Math.Round(Units.ValueToMilli(bolt.DistanceSideRight), 2);

      // Resetting to empty makes the loop build from scratch. Each entry is converted, rounded,
      // turned into a string in the current culture and appended with " mm, ".
      this.spacesText = string.Empty;
      for (int index = 0; index < bolt.ListSpaces.Count; ++index)
        this.spacesText = this.spacesText + Math.Round(Units.ValueToMilli(bolt.ListSpaces[index]), 2).ToString() + " mm, ";
      // No reset happens here; the loop relies on the empty assignment above. The format matches
      // the row spacings, so an empty ListSpacesColumn leaves the text empty.
      for (int index = 0; index < bolt.ListSpacesColumn.Count; ++index)
        this.columnSpacesText = this.columnSpacesText + Math.Round(Units.ValueToMilli(bolt.ListSpacesColumn[index]), 2).ToString() + " mm, ";

      // Width goes through the same convert-then-round path as the edge distances.
      this.width = (ResultDouble) Math.Round(Units.ValueToMilli(bolt.Width), 2);
    }

    /// <summary>
    /// Reads and writes the column count taken from BoltData.ColumnCount.
    /// </summary>
    public int Nh
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return this.columnCount;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
      {
        this.columnCount = value;
      }
    }

    /// <summary>
    /// Reads and writes the row count taken from BoltData.RowsCount.
    /// </summary>
    public int Nv
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return this.rowCount;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
      {
        this.rowCount = value;
      }
    }

    public ResultDouble D
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return this.diameter;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
      {
        this.diameter = value;
      }
    }

    public string Cl
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return this.boltClass;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
      {
        this.boltClass = value;
      }
    }

    /// <summary>
    /// Setting replaces the whole built text; nothing is parsed or reformatted.
    /// </summary>
    public string Abc
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return this.spacesText;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
      {
        this.spacesText = value;
      }
    }

    /// <summary>
    /// Same contract as Abc, but for the column spacing text.
    /// </summary>
    public string Abc2
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return this.columnSpacesText;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
      {
        this.columnSpacesText = value;
      }
    }

    public ResultDouble Du
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return this.distanceUpper;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
      {
        this.distanceUpper = value;
      }
    }

    public ResultDouble Dl
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return this.distanceLower;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
      {
        this.distanceLower = value;
      }
    }

    /// <summary>
    /// Backs the value converted from DistanceSide.
    /// </summary>
    public ResultDouble D2u
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return this.distanceSide;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
      {
        this.distanceSide = value;
      }
    }

    /// <summary>
    /// Backs the value converted from DistanceSideRight.
    /// </summary>
    public ResultDouble D2l
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return this.distanceSideRight;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
      {
        this.distanceSideRight = value;
      }
    }

    public ResultDouble W
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return this.width;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
      {
        this.width = value;
      }
    }

    /// <summary>
    /// Read-only product of the rows and columns, recomputed on every read, so setting Nh or Nv
    /// changes it. For example, 3 rows and 2 columns give 6.
    /// </summary>
    public int N
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return this.rowCount * this.columnCount;
      }
    }
  }
}
