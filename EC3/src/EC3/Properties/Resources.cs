using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace EC3.Properties
{
  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  [DebuggerNonUserCode]
  public partial class Resources
  {
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal Resources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static ResourceManager ResourceManager
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (resourceMan == null)
          resourceMan = new ResourceManager("EC3.Properties.Resources", typeof(Resources).Assembly);
        return resourceMan;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static CultureInfo Culture
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => resourceCulture;
      [MethodImpl(MethodImplOptions.NoInlining)] set => resourceCulture = value;
    }

    public static string AboutTitle
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23430), Resources.resourceCulture);
      }
    }

    public static string All_109
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23454), Resources.resourceCulture);
      }
    }

    public static string All_129
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23472), Resources.resourceCulture);
      }
    }

    public static string All_180
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23490), Resources.resourceCulture);
      }
    }

    public static string All_235
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23508), Resources.resourceCulture);
      }
    }

    public static string All_275
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23526), Resources.resourceCulture);
      }
    }

    public static string All_355
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23544), Resources.resourceCulture);
      }
    }

    public static string All_36
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23562), Resources.resourceCulture);
      }
    }

    public static string All_420
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23578), Resources.resourceCulture);
      }
    }

    public static string All_46
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23596), Resources.resourceCulture);
      }
    }

    public static string All_460
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23612), Resources.resourceCulture);
      }
    }

    public static string All_48
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23630), Resources.resourceCulture);
      }
    }

    public static string All_56
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23646), Resources.resourceCulture);
      }
    }

    public static string All_58
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23662), Resources.resourceCulture);
      }
    }

    public static string All_66
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23678), Resources.resourceCulture);
      }
    }

    public static string All_68
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23694), Resources.resourceCulture);
      }
    }

    public static string All_88
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23710), Resources.resourceCulture);
      }
    }

    public static string All_a
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23726), Resources.resourceCulture);
      }
    }

    public static string All_abc
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23740), Resources.resourceCulture);
      }
    }

    public static string All_abc1
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23758), Resources.resourceCulture);
      }
    }

    public static string All_abc11
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23778), Resources.resourceCulture);
      }
    }

    public static string All_abc2
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23800), Resources.resourceCulture);
      }
    }

    public static string All_abc21
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23820), Resources.resourceCulture);
      }
    }

    public static string All_abc3
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23842), Resources.resourceCulture);
      }
    }

    public static string All_abc31
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23862), Resources.resourceCulture);
      }
    }

    public static string All_abc4
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23884), Resources.resourceCulture);
      }
    }

    public static string All_abc41
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23904), Resources.resourceCulture);
      }
    }

    public static string All_AddCase
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23926), Resources.resourceCulture);
      }
    }

    public static string All_af
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23952), Resources.resourceCulture);
      }
    }

    public static string All_alpha
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23968), Resources.resourceCulture);
      }
    }

    public static string All_AnchorBoltsHeight
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(23990), Resources.resourceCulture);
      }
    }

    public static string All_ap
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(24036), Resources.resourceCulture);
      }
    }

    public static string All_asl
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(24052), Resources.resourceCulture);
      }
    }

    public static string All_asu
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(24070), Resources.resourceCulture);
      }
    }

    public static string All_AttentPullThrough
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(24088), Resources.resourceCulture);
      }
    }

    public static string All_aw
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(24134), Resources.resourceCulture);
      }
    }

    public static string All_Beam
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(24150), Resources.resourceCulture);
      }
    }

    public static string All_bfsl
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(24170), Resources.resourceCulture);
      }
    }

    public static string All_bfsu
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(24190), Resources.resourceCulture);
      }
    }

    public static string All_biggest
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(24210), Resources.resourceCulture);
      }
    }

    public static string All_Bolted
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(24236), Resources.resourceCulture);
      }
    }

    public static string All_Bolts
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(24260), Resources.resourceCulture);
      }
    }

    public static string All_Case
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(24282), Resources.resourceCulture);
      }
    }

    public static string All_ChangeCase
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(24302), Resources.resourceCulture);
      }
    }

    public static string All_Circular
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(24334), Resources.resourceCulture);
      }
    }

    public static string All_Class
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(24362), Resources.resourceCulture);
      }
    }

    public static string All_cm2
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(24384), Resources.resourceCulture);
      }
    }

    public static string All_cm3
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(24402), Resources.resourceCulture);
      }
    }

    public static string All_cm4
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return Resources.ResourceManager.GetString(ABC.BC(24420), Resources.resourceCulture);
      }
    }
  }
}
