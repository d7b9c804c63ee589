using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BraveRex.OldControls {
	public partial class Profile : IDraw {
		public bool IsSensitive { get { return HIKOLHIMIFPHEDHKJHBLAMLDBHJDMLAPEMLI; } set { HIKOLHIMIFPHEDHKJHBLAMLDBHJDMLAPEMLI = value; } }
		public double Height { get { return IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF; } set { IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF = value; } }
		public double Width { get { return ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP; } set { ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP = value; } }
		public double Length { get { return IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN; } set { IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN = value; } }
		public double ra { get { return ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI; } set { ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI = value; } }
		public double rs { get { return LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN; } set { LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN = value; } }
		public double tf { get { return GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG; } set { GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG = value; } }
		public double tw { get { return KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG; } set { KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG = value; } }
		public double StratAxisLength { get { return MAEFHIPOKAPOJBGCBJMPFLEIOMCEIFCIMPMB; } set { MAEFHIPOKAPOJBGCBJMPFLEIOMCEIFCIMPMB = value; } }
		public double EndAxisLength { get { return KOKIPPOHIOLNGMABDHDIFOHBBLOJGPDEEBBK; } set { KOKIPPOHIOLNGMABDHDIFOHBBLOJGPDEEBBK = value; } }
		public double MiddleDistance { get { return ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF; } set { ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF = value; } }
		
		public double RotationAngle {
			get {
				return AEBDBGACBEKJGLDGCBFCPNNIAIFJKAGKJCKM;
			}
			set {
				this.AEBDBGACBEKJGLDGCBFCPNNIAIFJKAGKJCKM = value;
				// The rotation transform is shared by every drawn element, so changing the angle
				// also rotates shapes already on the canvas without redrawing.
				this.GKAMJKMNIIMNHBHIEHJCOEJNAACFFPFDNHJN.Angle = this.AEBDBGACBEKJGLDGCBFCPNNIAIFJKAGKJCKM;
				if(this.HAAHKDPPCFMGDBIPLPGGLACLLIKHJNLCEHEI != null) {
					// The clip depends on the rotated outline, so it is recomputed whenever the
					// angle changes and a cutting object was set.
					CutByObject(this.HAAHKDPPCFMGDBIPLPGGLACLLIKHJNLCEHEI);
				}
			}
		}

		public double ScaleFactor {
			get { return CMKPBMIHGEOGMEJIILHKMLJOBLDHGJCMAFAC; }
			set {
				CMKPBMIHGEOGMEJIILHKMLJOBLDHGJCMAFAC = value;
				// ScaleX and ScaleY always take the same value, so the profile scales uniformly.
				this.GMPGGMJMHBLMLPAIMLENOBBKJJEMBOGAMMDA.ScaleX = this.CMKPBMIHGEOGMEJIILHKMLJOBLDHGJCMAFAC;
				this.GMPGGMJMHBLMLPAIMLENOBBKJJEMBOGAMMDA.ScaleY = this.CMKPBMIHGEOGMEJIILHKMLJOBLDHGJCMAFAC;
				// Recomputes the transform centre after a scale change so the profile stays
				// anchored while it grows or shrinks.
				DrawCanvasUtils.ModifyTransPoint(this.OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO, this.IGMFKIGMAJHDCIJOKOKDBOEGDHOGOIFHENHO, this.CMKPBMIHGEOGMEJIILHKMLJOBLDHGJCMAFAC);
			}
		}

		public double StrockeThickness { get { return JBOIELGHFPKJAFHEMJOLBKNLHLEFHKKGOMDM; } set { JBOIELGHFPKJAFHEMJOLBKNLHLEFHKKGOMDM = value; } }

		public void Draw(Canvas c) {
			this.PAABCBDECCLIMNBMFHIFMLDDNIIAABGJOHOA = c;

			//Reset the previous drawing
			this.AGPGDIJGEIJNHHGEMBDAGMDJOAOIAKHGPJLG.Segments.Clear();
			// Every segment list and the figure collection are emptied so repeated Draw calls
			// rebuild the geometry instead of adding to the previous outline.
			this.HJNADBAKEADALIMCOEEMKOELGOOFKIEGKKOD.Segments.Clear();
			this.EBMHEBGDKLHAFECFCBCAKJCKPODKLONHJLNA.Segments.Clear();
			this.GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP.Segments.Clear();
			this.ABNMOBDOHOHOCFPAILIKGGNFKCAANEIDMAOJ.Segments.Clear();
			this.POJDPJBHJILBFPIAEIMIKBCHLKCELIBBPDLE.Segments.Clear();
			this.HDIDBDBILHFEMOGNCPNAHHHNGEPNCDNNPDJG.Segments.Clear();
			this.ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK.Figures.Clear();
			this.OAMBFJBHEMDIIGIAOEJGFNHGKHJKMGFJJFNF.Geometry1 = null;
			this.OAMBFJBHEMDIIGIAOEJGFNHGKHJKMGFJJFNF.Geometry2 = null;
			// The transform group is rebuilt on each draw; without clearing, the scale and
			// rotation would be added again and applied twice.
			this.EMFADMKDAEIPEBANMDFKCOBLFNKHCNGFPJMM.Children.Clear();
			this.MGGOLIOJJNOFEBBFILNGCEIJDDHKIAGKNPLM.Data = null;
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Clear();
			this.GPKBGANHNBJKJILBPOAHOOINPJPCJFMNBOKD.Clear();

			//Profile direction
			if(this.CBFAHMLKKIHLCFPKANBDBGDIMGKJKPMPPGOH == Direction.Left) {
				// Length is negated only for the duration of the shape builders, so a Left profile
				// is drawn mirrored along its length; the matching negation after the switch
				// restores the stored value, and an exception thrown by a builder would leave it
				// negated.
				this.IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN *= -1d;
			}

			switch(this.NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG) {
				case ProfileType.LL_Shape:
					DrawAsLLShape();
					break;
				case ProfileType.H_Shape:
					DrawAsHShape();
					break;
				case ProfileType.CJ_Shape:
					DrawAsCJShape();
					break;
				case ProfileType.HH_Shape:
					DrawAsHHShape();
					break;
				case ProfileType.O_Shape:
					DrawAsOShape();
					break;
				case ProfileType.D_Shape:
					DrawAsDShape();
					break;
				case ProfileType.L_Shape:
					DrawAsLShape();
					break;
				case ProfileType.C_Shape:
					DrawAsCShape();
					break;
				case ProfileType.JC_Shape:
					DrawAsJCShape();
					break;
				case ProfileType.T_Shape:
					DrawAsTShape();
					break;
				default:
					break;
			}

			// Undoes the earlier negation so Length keeps its caller-facing sign between calls;
			// both checks must read the same direction value.
			if(this.CBFAHMLKKIHLCFPKANBDBGDIMGKJKPMPPGOH == Direction.Left) {
				this.IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN *= -1d;
			}

			// The scale transform is added before the rotation, so the scale is applied first and
			// the rotation second; swapping them changes the result only if the two scale factors
			// differ, which ScaleFactor never allows.
			this.EMFADMKDAEIPEBANMDFKCOBLFNKHCNGFPJMM.Children.Add(this.GMPGGMJMHBLMLPAIMLENOBBKJJEMBOGAMMDA);
			this.EMFADMKDAEIPEBANMDFKCOBLFNKHCNGFPJMM.Children.Add(this.GKAMJKMNIIMNHBHIEHJCOEJNAACFFPFDNHJN);

			//Draw the profile
			this.MGGOLIOJJNOFEBBFILNGCEIJDDHKIAGKNPLM.Name = this.GLIANAJHGPNCDKBFLDHGMJAIDKGFJMOFLHAP;
			this.MGGOLIOJJNOFEBBFILNGCEIJDDHKIAGKNPLM.Stroke = this.NNBCCPHDHPALLMGOCMDJHMCHMCIJLPLPEKJB;
			this.MGGOLIOJJNOFEBBFILNGCEIJDDHKIAGKNPLM.StrokeThickness = this.JBOIELGHFPKJAFHEMJOLBKNLHLEFHKKGOMDM;
			this.MGGOLIOJJNOFEBBFILNGCEIJDDHKIAGKNPLM.Fill = this.ODCAIOMHFMACNCMKLOIAODNHAJELDMMAKPAP;
			// Tubes and round bars use the combined geometry only in section view, where the
			// hollow core must be subtracted; other views use the plain outline.
			if((this.NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG == ProfileType.O_Shape || this.NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG == ProfileType.D_Shape)
				&& this.MHJFGPNLMIAOLIPHCLAOHCGHNFPJCFLFEJMB == ViewType.Section) {
				this.MGGOLIOJJNOFEBBFILNGCEIJDDHKIAGKNPLM.Data = this.OAMBFJBHEMDIIGIAOEJGFNHGKHJKMGFJJFNF;
			} else {
				this.MGGOLIOJJNOFEBBFILNGCEIJDDHKIAGKNPLM.Data = this.ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK;
			}
			this.MGGOLIOJJNOFEBBFILNGCEIJDDHKIAGKNPLM.RenderTransform = this.EMFADMKDAEIPEBANMDFKCOBLFNKHCNGFPJMM;
			this.GPKBGANHNBJKJILBPOAHOOINPJPCJFMNBOKD.Add(this.MGGOLIOJJNOFEBBFILNGCEIJDDHKIAGKNPLM);
			// The clip is set after Data and RenderTransform, and the path is recorded in the
			// element list before it joins the canvas.
			this.MGGOLIOJJNOFEBBFILNGCEIJDDHKIAGKNPLM.Clip = this.OCLLCAAHLDHEKOLNJJGMHPNFJOMIHBNDPCGO;
			this.MGGOLIOJJNOFEBBFILNGCEIJDDHKIAGKNPLM.Tag = Tag;
			c.Children.Add(this.MGGOLIOJJNOFEBBFILNGCEIJDDHKIAGKNPLM);

			//Gap lines if it's a side or top view
			if(this.View == ViewType.Side || this.View == ViewType.Top) {
				//Gap start line
				this.AGBMGNPKMAPHJNJACMBKANBNGEFAIKKDLGHC = new GapLine(PathPoints[1], PathPoints[2]);
				// The start gap line spans outline points 1 and 2 and the end line points 0 and 3,
				// so the builders must produce at least four points in this order for side and top
				// views.
				AGBMGNPKMAPHJNJACMBKANBNGEFAIKKDLGHC.Stroke = Brushes.Black;
				AGBMGNPKMAPHJNJACMBKANBNGEFAIKKDLGHC.RenderTransform = this.EMFADMKDAEIPEBANMDFKCOBLFNKHCNGFPJMM;
				AGBMGNPKMAPHJNJACMBKANBNGEFAIKKDLGHC.IsGapLine = this.IsStartGaped;
				//Gap end line
				this.MFPHJPNIDJHNCEEGMMIINAEMFMIEEABMKPBD = new GapLine(PathPoints[0], PathPoints[3]);
				MFPHJPNIDJHNCEEGMMIINAEMFMIEEABMKPBD.Stroke = Brushes.Gray;
				MFPHJPNIDJHNCEEGMMIINAEMFMIEEABMKPBD.RenderTransform = this.EMFADMKDAEIPEBANMDFKCOBLFNKHCNGFPJMM;
				MFPHJPNIDJHNCEEGMMIINAEMFMIEEABMKPBD.IsGapLine = this.IsEndGaped;

				// In side and top views this line is added without a null check, so the shape
				// builder must have created it.
				EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE.Stroke = Brushes.Black;
				EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE.RenderTransform = this.EMFADMKDAEIPEBANMDFKCOBLFNKHCNGFPJMM;

				c.Children.Add(this.AGBMGNPKMAPHJNJACMBKANBNGEFAIKKDLGHC);
				c.Children.Add(this.MFPHJPNIDJHNCEEGMMIINAEMFMIEEABMKPBD);
				c.Children.Add(this.EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE);
				// Side and top views end here, so the second axis line is never added in those
				// views.
				return;
			}

			//Axis lines
			if(this.EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE != null) {
				EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE.Stroke = Brushes.Black;
				EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE.RenderTransform = this.EMFADMKDAEIPEBANMDFKCOBLFNKHCNGFPJMM;
				c.Children.Add(this.EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE);
			}
			if(this.DNDIFGDADPFNPOJNJPPPGGCLNIBDBLCINOMC != null) {
				DNDIFGDADPFNPOJNJPPPGGCLNIBDBLCINOMC.Stroke = Brushes.Black;
				DNDIFGDADPFNPOJNJPPPGGCLNIBDBLCINOMC.RenderTransform = this.EMFADMKDAEIPEBANMDFKCOBLFNKHCNGFPJMM;
				c.Children.Add(this.DNDIFGDADPFNPOJNJPPPGGCLNIBDBLCINOMC);
			}
		}
	}
}
