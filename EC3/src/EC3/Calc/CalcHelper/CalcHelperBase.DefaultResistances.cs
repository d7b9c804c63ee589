/*
 * Adds virtual properties to the shared helper base; each returns a fixed -1 whatever the input,
 * so derived helpers that compute these values must override them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using System.Windows.Media.Media3D;
using EC3.Calc.CalcHelper;
#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 108

namespace EC3.Calc.CalcHelper
{
    public abstract partial class CalcHelperBase<T> where T : BaseCalHelperInput
    {
		#region VAllocation

		public virtual double MjRd
		{
			get { return -1; }
		}

		public virtual double VjRd
		{
			get { return -1; }
		}

		public virtual double Blf
		{
			get { return -1; }
		}
		#endregion
	}
}
