/*
 * Static helpers that fit page content to the available space: ScalePage returns early without a
 * page or Panel content, and ScaleCanvas sizes a scaling grid to a drawing canvas and zooms it
 * uniformly.
 */
using BraveRex.Dialogs;
using System;
using System.Windows.Controls;
using System.Windows.Media;

namespace EC3.Pages
{
	public static class PageUtils
	{
		public static void ScalePage(Page page)
		{
			if (page == null)
			{
				return;
			}
			Panel panel = page.Content as Panel;
			if (panel == null)
			{
				return;
			}
			double scaleY = App.mainWindow.PageFrame.ActualHeight / panel.ActualHeight;
			double scaleX = App.mainWindow.PageFrame.ActualWidth / panel.ActualWidth;
		}

		public static void ScaleCanvas(Grid mainGrid, Grid grdScale, Canvas cvsDraw, bool isGeometry)
		{
			double margin = 0.0;
			double scaleY = 0.0;
			double scaleX = 0.0;
			// An unset (NaN) canvas size collapses the grid on that axis and leaves its ratio at
			// 0.
			if (double.IsNaN(cvsDraw.Height))
			{
				grdScale.Height = 0.0;
			}
			else
			{
				grdScale.Height = cvsDraw.Height;
				scaleY = (mainGrid.Height - margin) / grdScale.Height;
			}
			if (double.IsNaN(cvsDraw.Width))
			{
				grdScale.Width = 0.0;
			}
			else
			{
				grdScale.Width = cvsDraw.Width;
				scaleX = mainGrid.Width / grdScale.Width;
			}
			// The smaller ratio fits both axes without distortion; e.g. mainGrid 400x300 with
			// canvas 800x300 gives scaleX 0.5 and scaleY 1, so 0.5.
			grdScale.LayoutTransform = new ScaleTransform(Math.Min(scaleY, scaleX), Math.Min(scaleY, scaleX), 0.0, 0.0);
		}
	}
}
