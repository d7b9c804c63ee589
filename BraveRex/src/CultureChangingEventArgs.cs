/*
 * Event data for a pending culture switch: the culture before it, the one proposed, and which
 * culture kind it concerns, all fixed at construction. Only SkipChanges can be written afterwards,
 * so any handler holding this instance can change it.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

#nullable disable
namespace BraveRex
{
  public class CultureChangingEventArgs : EventArgs
  {
    private CultureInfo previousCulture;
    private CultureInfo nextCulture;
    private CultureType cultureType;
    private bool skipChanges;

    public CultureInfo PreviousCulture
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this.previousCulture;
    }

    public CultureInfo NextCulture
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this.nextCulture;
    }

    public CultureType CultureType
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this.cultureType;
    }

    /// <summary>
    /// Every handler sees the same field, so the last value written is the one left on the
    /// instance.
    /// </summary>
    public bool SkipChanges
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => this.skipChanges;
      [MethodImpl(MethodImplOptions.NoInlining)] set => this.skipChanges = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public CultureChangingEventArgs(
      CultureInfo previousCulture,
      CultureInfo nextCulture,
      CultureType cultureType)
    {
      // Each new instance starts with SkipChanges false.
      this.skipChanges = false;
      this.nextCulture = nextCulture;
      this.previousCulture = previousCulture;
      this.cultureType = cultureType;
    }
  }
}
