/*
 * Holds a plate's height, width, thickness, diameter, type and rotation flag, and reports most
 * changes through OnPropertyChanged. Values are set either one at a time through the properties or
 * together through SetDimensions.
 */
using BraveRex.Data;
using System;

namespace EC3.Data
{
	public class PlateData : BaseData
	{
		private double height;

		private double width;

		private double thickness;

		private double diameter;

		private PlateType plateType;

		private bool plateRotated;

		public double Height
		{
			get
			{
				return this.height;
			}
			set
			{
				this.height = value;
				this.OnPropertyChanged(DataStrings.Height);
			}
		}

		public double Width
		{
			get
			{
				return this.width;
			}
			set
			{
				this.width = value;
				this.OnPropertyChanged(DataStrings.Width);
			}
		}

		/// <summary>
		/// The setter raises no change notification.
		/// </summary>
		public bool PlateRotated
		{
			get
			{
				return this.plateRotated;
			}
			set
			{
				this.plateRotated = value;
			}
		}

		public double Thickness
		{
			get
			{
				return this.thickness;
			}
			set
			{
				// A NaN value keeps the old thickness, but the notification still fires, so
				// listeners read the unchanged value.
				if (!double.IsNaN(value))
				{
					this.thickness = value;
				}
				this.OnPropertyChanged(DataStrings.Thickness);
			}
		}

		public double Diameter
		{
			get
			{
				return this.diameter;
			}
			set
			{
				if (!double.IsNaN(value))
				{
					this.diameter = value;
				}
				this.OnPropertyChanged(DataStrings.Diameter);
			}
		}

		public PlateType Type
		{
			get
			{
				return this.plateType;
			}
			set
			{
				this.plateType = value;
				this.OnPropertyChanged(DataStrings.PlateType);
			}
		}

		public PlateData()
		{
			this.SetDefaults();
		}

		private void SetDefaults()
		{
			// Goes through the public setters, so each default raises a notification during
			// construction.
			this.Height = 0.3;
			this.Width = 0.2;
			this.Thickness = 0.01;
			this.Diameter = 0.3;
		}

		/// <summary>
		/// Writes the fields directly, so no notification fires and NaN is not filtered.
		/// </summary>
		public void SetDimensions(double hp, double bp, double tp)
		{
			this.height = hp;
			this.width = bp;
			this.thickness = tp;
		}
	}
}
