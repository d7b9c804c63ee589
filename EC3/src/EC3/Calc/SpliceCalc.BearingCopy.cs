/*
 * Computes two bolt bearing resistances for a splice, one on a profile's thickness and one on a
 * plate's. Each takes the smallest row and column bolt spacing and derives a spacing coefficient
 * capped at 2.5. It also derives a strength reduction no greater than 1. It multiplies both with
 * the material's ultimate strength and a thickness, then divides the FromNewton result by gamma.
 */
using System;

using BraveRex;
using BraveRex.Data;
using BraveRex.Converters;
using EC3;
using EC3.Data;
using EC3.Draw;

namespace EC3.Calc
{

public partial class SpliceCalc : BaseCalc
{
/* cisaillement des boulons */
double ShearLoad(BoltData bolts, ProfileData profile, Material material, double gamma)
{
	// 10000 marks that no spacing was found; an empty list leaves it unchanged, and it is reset to
	// 0 below.
	double nLocBolt = 10000;
	for(int i = 0; i < bolts.ListSpaces.Count; i++)
		nLocBolt = Math.Min(nLocBolt, bolts.ListSpaces[i]);
	
	// calcul de l'entraxe minimum dans le sens des colonnes
	double nLocBoltColumn = 10000;
	for(int i = 0; i < bolts.ListSpacesColumn.Count; i++)
		nLocBoltColumn = Math.Min(nLocBoltColumn, bolts.ListSpacesColumn[i]);

	if (nLocBolt == 10000)
		nLocBolt = 0;
	if (nLocBoltColumn == 10000)
		nLocBoltColumn = 0;

	nLocBolt = ToMillimeter(nLocBolt);
	nLocBoltColumn = ToMillimeter(nLocBoltColumn);

	double diam0 = bolts.Selected.Selected.HoleDiameter;

	// calcul du coefficient alphad
	double nSpaceBolt = 1.4 * (nLocBolt / diam0) - 1.7;
	// For spacing 30 and hole diameter 13, 1.4*30/13-1.7 ≈ 1.53; zero spacing gives -1.7, which is
	// replaced by the 2.5 cap.
	if(nSpaceBolt <=  0)
		nSpaceBolt =  2.5;
	
	double alphad = Math.Min(2.5, nSpaceBolt);

	double fu = Units.ValueToMega(material.Ultimate);
	// Ratio of bolt to material ultimate strength, limited to 1.
	double fuD = Math.Min(1, bolts.Class.Selected.Ultimate / fu);
	
	double alphaD4 = nLocBoltColumn / (3 * diam0) - 0.25;
	// With no column spacing this term would be -1/4; 1 leaves fuD unchanged.
	if(alphaD4 <=  0)
		alphaD4 =  1;
	
	fuD = Math.Min(fuD, alphaD4);
	
	return FromNewton(alphad * fuD * fu *
		ToMillimeter(profile.Thickness) * bolts.ListRaidServ) / gamma;
}

/* pression diametrale */
double DiamLoad(BoltData bolts, PlateData plate, Material material, double gamma)
{
	double nLocBolt = 10000;
	for(int i = 0; i < bolts.ListSpaces.Count; i++)
		nLocBolt = Math.Min(nLocBolt, bolts.ListSpaces[i]);
	
	double nLocBoltColumn = 10000;
	for(int i = 0; i < bolts.ListSpacesColumn.Count; i++)
		nLocBoltColumn = Math.Min(nLocBoltColumn, bolts.ListSpacesColumn[i]);

	if (nLocBolt == 10000)
		nLocBolt = 0;
	if (nLocBoltColumn == 10000)
		nLocBoltColumn = 0;

	nLocBolt = ToMillimeter(nLocBolt);
	nLocBoltColumn = ToMillimeter(nLocBoltColumn);

	double sfLargHole = ToMillimeter(Math.Min(bolts.DiaWasher, bolts.WidthWasher));
	double nEdge = ToMillimeter(bolts.EdgeDistance);
	// This uses the hole diameter, as in ShearLoad.
	double diam0 = bolts.Selected.Selected.HoleDiameter;
		
	double nSpaceColumn = 1.4 * (nLocBolt / diam0) - 1.7;
	if (nSpaceColumn <=  0)
		nSpaceColumn =  2.5;
	
	// Edge distance uses the factor 2.8, and alphad takes the smaller of the spacing and edge
	// terms.
	double nSpaceEdge = 2.8 * (nEdge / diam0) - 1.7;
	if(nSpaceEdge <=  0)
		nSpaceEdge =  2.5;
	
	double alphad = Math.Min(Math.Min(nSpaceColumn, nSpaceEdge), 2.5);

	double fu = Units.ValueToMega(material.Ultimate);
	double fuD = Math.Min(1, bolts.Class.Selected.Ultimate / fu);
	
	double alphaD3 = nLocBoltColumn / (3 * diam0) - 0.25;
	if(alphaD3 <=  0)
		alphaD3 =  1;
	
	// Uses the smaller of washer diameter and width; a zero value gives 1, which does not lower
	// fuD.
	double alphaD4 = sfLargHole / (3 * diam0);
	if(alphaD4 <=  0)
		alphaD4 =  1;
	
	fuD = Math.Min(fuD, Math.Min(alphaD3, alphaD4));
	
	// Unlike ShearLoad, the last factor is the bolt diameter instead of ListRaidServ.
	return FromNewton(alphad * fuD * fu *
		ToMillimeter(plate.Thickness) * bolts.Diameter) / gamma;
}
}
}
