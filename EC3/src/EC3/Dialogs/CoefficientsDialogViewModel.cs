/*
 * Holds the safety factors edited in a dialog and raises a change notification whenever one is
 * set. The class listens to its own PropertyChanged event, so assigning NadAnex loads that annex's
 * preset factors and overwrites any values already entered.
 */
using EC3.Data;
using System.ComponentModel;

namespace EC3.Dialogs
{
	public class CoefficientsDialogViewModel : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		public CoefficientsDialogViewModel()
		{
			// Without this self-subscription, setting NadAnex would only notify and never load
			// presets.
			PropertyChanged += HandlePropertyChanged;
		}
		
		public NadionalAnex NadAnex
		{
			get { return nadAnex; }
			set 
			{
				nadAnex = value;
				OnPropertyChanged("NadAnex");
			}
		}
	  
		public double GammaM0
		{
			get { return gammaM0; }
			set
			{
				gammaM0 = value;
				OnPropertyChanged("GammaM0");
			}
		}
		
		public double GammaM1
		{
			get { return gammaM1; }
			set
			{
				gammaM1 = value;
				OnPropertyChanged("GammaM1");
			}
		}
		
		public double GammaM2
		{
			get { return gammaM2; }
			set
			{
				gammaM2 = value;
				OnPropertyChanged("GammaM2");
			}
		}
		
		public double GammaM3
		{
			get { return gammaM3; }
			set
			{
				gammaM3 = value;
				OnPropertyChanged("GammaM3");
			}
		}
		
		public double GammaM3ser
		{
			get { return gammaM3ser; }
			set
			{
				gammaM3ser = value;
				OnPropertyChanged("GammaM3ser");
			}
		}
		
		public double GammaM5
		{
			get { return gammaM5; }
			set
			{
				gammaM5 = value;
				OnPropertyChanged("GammaM5");
			}
		}
		
		public double GammaC
		{
			get { return gammaC; }
			set
			{
				gammaC = value;
				OnPropertyChanged("GammaC");
			}
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		
		void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Preset setters raise PropertyChanged again, but their names fail this test, so there
			// is no recursion.
			if (e.PropertyName == "NadAnex")
			{
				DoChanged(NadAnex);
			}
		}
		
		void DoChanged(NadionalAnex value)
		{
			// USER_Anex leaves the current, hand-entered factors unchanged.
			if (value == NadionalAnex.USER_Anex)
				return;
			GammaM0 = 1.0;
			GammaM1 = 1.0;
			GammaM2 = 1.25;
			GammaM5 = 1.0;
			GammaC = 1.5;
			// Annex values not listed here keep their previous GammaM3 and GammaM3ser.
			switch(value)
			{
				case NadionalAnex.BS_Anex:
				case NadionalAnex.PN_Anex:
				case NadionalAnex.MAIN_Anex:
					GammaM3 = 1.25;					
					GammaM3ser = 1.10;
					break;
				case NadionalAnex.NF_Anex:
					GammaM3 = 1.10;
					GammaM3ser = 1.25;
					break;
			}
		}
		
		/// <summary>
		/// No presets load at construction, so every factor starts at 1.0 until NadAnex is
		/// assigned.
		/// </summary>
		NadionalAnex nadAnex;
		double gammaM0 = 1.0;
		double gammaM1 = 1.0;
		double gammaM2 = 1.0;
		double gammaM3 = 1.0;
		double gammaM3ser = 1.0;
		double gammaM5 = 1.0;
		double gammaC = 1.0;
	}
}
