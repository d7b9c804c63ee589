/*
 * Part of ApexDraw in which dimension drawing only calls DrawBoltmap.
 */
using EC3.Data;
using System.Windows;
using System.Windows.Controls;
namespace EC3.Draw
{
    public partial class ApexDraw
    {
	//Internal methods
	private void DrawDimensions()
	{

		DrawBoltmap();


	}

    }
}
