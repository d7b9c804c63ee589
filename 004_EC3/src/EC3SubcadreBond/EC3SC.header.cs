using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.UnityExtensions;
using BraveRex.Communication;
using BraveRex.Data;
using BraveRex.ServiceModel.CapacityService;
using EC3.Data;
using EC3.GUI.ViewModels;
using EC3.Resources;
using EC3.Services.DataCache;
using EC3.Shared;
using BraveRex.Converters;
using System.Windows.Controls.DataVisualization.Charting.Primitives;
using EC3.Properties;
using ProgressMeter;
using EC3.Calc;
using EC3.Calc.CalcHelper;
using BraveRex.Client;
using BraveRex.Client.Authentication;
using BraveRex.Client.Connection;
using BraveRex.Client.Protocols.Launch;
using Utils.CalcUtils;
using EC3.Client;
namespace EC3SubcadreBond
{
	internal partial class RTubeEndplateCalc : BaseCalc
	{
	}
}
