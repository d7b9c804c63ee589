namespace EC3.Calc
{
    using BraveRex;
    using EC3.Data;
    using System;
    
    
    public partial class CTubeBaseCalc : BaseCalc
    {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ComputeBucklingRatio(JLIOMEOHMHNOEDMPAJCPOJEGMGLEAFJENAHP tube)
        {
            System.Func<double, double, double, double> reductionFunc = default(System.Func<double, double, double, double>);
            double reference = default(double);
            // Leaves every buckling field untouched when the check for 500 is true, so values from
            // an earlier run stay in place.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(500))
            {
                return;
            }
            
            // Reset to default first so that no field from a previous tube carries over into this
            // result.
            tube.LJHNFCDIMDFLHNNHGOBBFDIHHBLMNANAJFNC = default(EC3.Calc.CTubeBaseCalc.JEHNGOOHLDDMFGCDLKDIBEPNAILKKKMIBFHF);
            // The first input is the tube's own value plus twice AENH… of the nested value.
            tube.LJHNFCDIMDFLHNNHGOBBFDIHHBLMNANAJFNC.LNDKNEGEKCGMBJADOBDPHELIIGOICPHAJLLN = tube.ADGPFCHDJNDIMPGOFBKLELMLLCIPCFKPJKLH + (2d * ValueToMilli(tube.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.GECIMMPHEOGLFIPACKBKFNLMIDNGMGLGHGED));
            if ((JGEIJEJHJOFMLIPJNABKONLGPAHBAAAJNOFE == null))
            {
                JGEIJEJHJOFMLIPJNABKONLGPAHBAAAJNOFE = new System.Func<double, double, double, double>(ChordLength);
            }
            
            reductionFunc = JGEIJEJHJOFMLIPJNABKONLGPAHBAAAJNOFE;
            // The second argument is half of tube.GCGB…, the same value that is later stored as
            // OIBE… in the section result.
            tube.LJHNFCDIMDFLHNNHGOBBFDIHHBLMNANAJFNC.MCGOBPEJALMCCDOABICAHACMGAGGOGHPFOGP = reductionFunc(tube.CFMGFGBMGIAGOANCAJDHBJNKIHGDCIMGKMHK, (tube.GCGBIBEHBOECOIHMHKMGFDOJNPKEAPINBIJF / 2.0d), tube.DPMMHECLGJBBGANLNGKAIKFBAMPHEBMFDJBI);
            // This factor is fixed at 1 for every tube.
            tube.LJHNFCDIMDFLHNNHGOBBFDIHHBLMNANAJFNC.IPLABPIDKNCGLFIBIKCOAJLFDKBCNKLPKGJP = 1d;
            reference = tube.CFGDAPOLPMAFCMNCLONBOGGOAABCFBLCNHAP;
            if ((reference == 0d))
            {
                tube.LJHNFCDIMDFLHNNHGOBBFDIHHBLMNANAJFNC.KICJJBLOEFIDAGOMCJJAHMMNBHHHLPEPLOAL = 1d;
            }
            else
            {
                // A zero reference would divide by zero, so the factor is set to 1 instead;
                // otherwise it is 1 / Sqrt(1 + 1.3 * AENH…(ratio, 2)).
                tube.LJHNFCDIMDFLHNNHGOBBFDIHHBLMNANAJFNC.KICJJBLOEFIDAGOMCJJAHMMNBHHHLPEPLOAL = 1d / Sqrt(1d + (1.3d * Pow((tube.LJHNFCDIMDFLHNNHGOBBFDIHHBLMNANAJFNC.LNDKNEGEKCGMBJADOBDPHELIIGOICPHAJLLN * tube.ADGPFCHDJNDIMPGOFBKLELMLLCIPCFKPJKLH) / (2d * reference), 2d)));
            }
            
            // This uses the factor chosen above, so it must run after the zero-reference branch.
            tube.LJHNFCDIMDFLHNNHGOBBFDIHHBLMNANAJFNC.CMKINEDMBDGALPBCEEMEJGEGPBBHKPIOGCJJ = KiloToValue(tube.LJHNFCDIMDFLHNNHGOBBFDIHHBLMNANAJFNC.KICJJBLOEFIDAGOMCJJAHMMNBHHHLPEPLOAL * MilliToValue(tube.LJHNFCDIMDFLHNNHGOBBFDIHHBLMNANAJFNC.MCGOBPEJALMCCDOABICAHACMGAGGOGHPFOGP) * MilliToValue(tube.ADGPFCHDJNDIMPGOFBKLELMLLCIPCFKPJKLH) * ValueToMega(tube.FBFGGBJDHJDMILAAKFJPCALGOGOGAMBNKGMI) / tube.LMNBNDODKDCDHHANBDKLCHEGLFPHLJOMOJGE);
            // The applied force goes through cps and is divided by the buckling resistance; a zero
            // resistance gives a non-finite value that is caught below.
            tube.BKFHNJMLFALHGIEGJFFOLKLAPEBGHHGJMLED = Abs(ValueToKilo(tube.NOFAFJBJKHPPNOEDGLEOGBGJGLKPEEFLCHCK) / tube.LJHNFCDIMDFLHNNHGOBBFDIHHBLMNANAJFNC.CMKINEDMBDGALPBCEEMEJGEGPBBHKPIOGCJJ);
            // Ratios that fail cpu or cpv are stored as 0 rather than left as an unusable number.
            if ((IsNaN(tube.BKFHNJMLFALHGIEGJFFOLKLAPEBGHHGJMLED) || IsInfinity(tube.BKFHNJMLFALHGIEGJFFOLKLAPEBGHHGJMLED)))
            {
                tube.BKFHNJMLFALHGIEGJFFOLKLAPEBGHHGJMLED = 0d;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ComputeSectionRatio(JLIOMEOHMHNOEDMPAJCPOJEGMGLEAFJENAHP tube)
        {
            // This guard has the opposite sense to the other two: the method goes on only when the
            // check for 504 is true.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(504))
            {
                return;
            }
            
            // Runs first because the combination below reads the CHNA… value it writes into GALC….
            ComputeSectionResistance(tube);
            CFCKFKFMMCMHNJMAPAEMMDFONPCMOJONJEII(tube);
            FDPAGNGJEOCBDLGHJFPDLJEGGMIIGEIMEHMP(tube);
            // Combines the three resistances with cur, nested, so the order is GALC…, then KLDI…,
            // then POMN….
            tube.CAKLGEGKJPLIFEPIPCFOBPKKEIBKECAKFINP = Min(tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.CHNAAJBCAPIHFEIKFMABEDPJCOAOPNHLLDNA, Min(tube.KLDIGMALIPCAGOBLLAKFHGADKOANAOCPJDMO.CHNAAJBCAPIHFEIKFMABEDPJCOAOPNHLLDNA, tube.POMNBAFCLDFHIFGJAGDPKMILDCJAGKBHEAIJ.CHNAAJBCAPIHFEIKFMABEDPJCOAOPNHLLDNA));
            if (IsStiffenersPresent(this.data))
            {
                DBCJFPPGKFFBJNKJIOBNHKKKLLMJOCONMPKM(tube);
                // When the DKKH… value is within the cne limit, its resistance replaces both GALC…
                // and KLDI…, and the governing value is recomputed from only that resistance and
                // POMN….
                if ((tube.DKKHNKPNFALADGFKCDAADIDACGIFIPHIECHL.GPHGIBEKGIIPHIJANPIPHIFECFCCFIGJCNLA <= GetEndPlate1(this.data)))
                {
                    tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.CHNAAJBCAPIHFEIKFMABEDPJCOAOPNHLLDNA = tube.DKKHNKPNFALADGFKCDAADIDACGIFIPHIECHL.CHNAAJBCAPIHFEIKFMABEDPJCOAOPNHLLDNA;
                    tube.KLDIGMALIPCAGOBLLAKFHGADKOANAOCPJDMO.CHNAAJBCAPIHFEIKFMABEDPJCOAOPNHLLDNA = tube.DKKHNKPNFALADGFKCDAADIDACGIFIPHIECHL.CHNAAJBCAPIHFEIKFMABEDPJCOAOPNHLLDNA;
                    tube.CAKLGEGKJPLIFEPIPCFOBPKKEIBKECAKFINP = Min(tube.DKKHNKPNFALADGFKCDAADIDACGIFIPHIECHL.CHNAAJBCAPIHFEIKFMABEDPJCOAOPNHLLDNA, tube.POMNBAFCLDFHIFGJAGDPKMILDCJAGKBHEAIJ.CHNAAJBCAPIHFEIKFMABEDPJCOAOPNHLLDNA);
                }
            }
            
            // The force is converted with ValueToKilo before dividing, so it must be in the same
            // units as the resistance.
            tube.AABGCDPGFHAMPHHLGDFNEFHONPPJKDHPDFFB = Abs(BraveRex.Converters.Units.ValueToKilo(tube.NOFAFJBJKHPPNOEDGLEOGBGJGLKPEEFLCHCK) / tube.CAKLGEGKJPLIFEPIPCFOBPKKEIBKECAKFINP);
            // A ratio that fails cpu or cpv is stored as 0.
            if ((IsNaN(tube.AABGCDPGFHAMPHHLGDFNEFHONPPJKDHPDFFB) || IsInfinity(tube.AABGCDPGFHAMPHHLGDFNEFHONPPJKDHPDFFB)))
            {
                tube.AABGCDPGFHAMPHHLGDFNEFHONPPJKDHPDFFB = 0d;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ComputeSectionResistance(JLIOMEOHMHNOEDMPAJCPOJEGMGLEAFJENAHP tube)
        {
            // When the check for 508 is true, the GALC… result keeps whatever it held before.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(508))
            {
                return;
            }
            
            // The tube inputs are copied into the result first, because every later step reads
            // them from there.
            tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.OIBEKLJDBFPPBLDICKNNCEADMHLFBCEGEHCB = tube.GCGBIBEHBOECOIHMHKMGFDOJNPKEAPINBIJF;
            tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.DHHEKHLCJOMOMKLEEKJDPKICDAOAEPEDKAAC = tube.DHGHOKIFCLOAKKABLLKICKGJEICDIDENPGKJ;
            tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.MKBHKIOPOOLGKEPOEPILGJJMGBJMABMIOADK = tube.CDIKGHHPOGCBLKHMIANMFKOCACDAOHCINIIH;
            tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.MLKNOMFJLOMFALCBJAAAFIIAKCFOKEECBNAE = tube.FNMIEFLNDABKMPHNPOFLLCCJNGFLHKMADKGM;
            tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.EPHEDMGOHLIEGGBNCDHMAMJOAGIFPBIALCGF = ValueToMega(tube.AEGBEMGCKAHEDFLFHNCKBAGOKGCAECLCLIMP);
            tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.OKLNDIIKOBDAHFAMCPCHINBOLLIMPKAPCGEN = tube.LMNBNDODKDCDHHANBDKLCHEGLFPHLJOMOJGE;
            
            // Each delegate is created on first use and cached in its field, so later calls reuse
            // the same instance.
            if ((PECIMGKJFJFEGBAOGFCDOBOACECNFCJPOHOI == null))
            {
                PECIMGKJFJFEGBAOGFCDOBOACECNFCJPOHOI = new System.Func<double, double, double>(HalfPlusOffset);
            }
            
            System.Func<double, double, double> firstFunc = PECIMGKJFJFEGBAOGFCDOBOACECNFCJPOHOI;
            tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.DAHHFOOJIPMCGNDEKMJJKLKGNOMMCIBPCKEI = firstFunc(tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.OIBEKLJDBFPPBLDICKNNCEADMHLFBCEGEHCB, tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.DHHEKHLCJOMOMKLEEKJDPKICDAOAEPEDKAAC);
            
            if ((NLBCNDEKABKJLDIHFNBKEHKJODHMBCHGNGNL == null))
            {
                NLBCNDEKABKJLDIHFNBKEHKJODHMBCHGNGNL = new System.Func<double, double, double>(HalfDifference);
            }
            
            System.Func<double, double, double> secondFunc = NLBCNDEKABKJLDIHFNBKEHKJODHMBCHGNGNL;
            tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.MDBJCKLLMLLDFJPHDKJNBIPCNCAOHOJLBLHL = secondFunc(tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.OIBEKLJDBFPPBLDICKNNCEADMHLFBCEGEHCB, tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.MKBHKIOPOOLGKEPOEPILGJJMGBJMABMIOADK);
            
            if ((EKCHAHPGPKIALMBHFFDLLCDJABDGILGNIFIO == null))
            {
                EKCHAHPGPKIALMBHFFDLLCDJABDGILGNIFIO = new System.Func<double, double, double>(ApplyToRatio);
            }
            
            System.Func<double, double, double> combineFunc = EKCHAHPGPKIALMBHFFDLLCDJABDGILGNIFIO;
            // Combines the results of the two previous steps, so it depends on them running first.
            tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.AELLBCKPDNEBLPBCFNJIHCPHEFGHLFJCKJPF = combineFunc(tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.DAHHFOOJIPMCGNDEKMJJKLKGNOMMCIBPCKEI, tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.MDBJCKLLMLLDFJPHDKJNBIPCNCAOHOJLBLHL);
            
            if ((FBJGNJJIIOMJFOGGOFAGLBAKKDBJENCCLELN == null))
            {
                FBJGNJJIIOMJFOGGOFAGLBAKKDBJENCCLELN = new System.Func<double, double>(IncrementByTwo);
            }
            
            System.Func<double, double> unaryFunc = FBJGNJJIIOMJFOGGOFAGLBAKKDBJENCCLELN;
            tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.CFBPLMCOJAOIIKGEJOPAPPOJPOFNIGFBMLJD = unaryFunc(tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.AELLBCKPDNEBLPBCFNJIHCPHEFGHLFJCKJPF);
            
            if ((EFNHNKMKHHAGOLKAANIFIKCDGBIIDCEOIKKN == null))
            {
                EFNHNKMKHHAGOLKAANIFIKCDGBIIDCEOIKKN = new System.Func<double, double, double>(QuadraticRoot);
            }
            
            System.Func<double, double, double> pairFunc = EFNHNKMKHHAGOLKAANIFIKCDGBIIDCEOIKKN;
            // Takes both the combined value and its unary transform.
            tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.GDLGBNLBDMOPEEJODCJKALFJBGADNIGGENKK = pairFunc(tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.AELLBCKPDNEBLPBCFNJIHCPHEFGHLFJCKJPF, tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.CFBPLMCOJAOIIKGEJOPAPPOJPOFNIGFBMLJD);
            
            if ((MCAFLJDPKEAFPMHPLHGOJNMHJPNPHCGFLLJO == null))
            {
                MCAFLJDPKEAFPMHPLHGOJNMHJPNPHCGFLLJO = new System.Func<double, double, double, double, double>(BoltMomentTerm);
            }
            
            System.Func<double, double, double, double, double> resistanceFunc = MCAFLJDPKEAFPMHPLHGOJNMHJPNPHCGFLLJO;
            // The raw result is converted with MilliToValue before it is stored as the section
            // resistance.
            tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.CHNAAJBCAPIHFEIKFMABEDPJCOAOPNHLLDNA = BraveRex.Converters.Units.MilliToValue(resistanceFunc(tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.MLKNOMFJLOMFALCBJAAAFIIAKCFOKEECBNAE, tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.EPHEDMGOHLIEGGBNCDHMAMJOAGIFPBIALCGF, tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.GDLGBNLBDMOPEEJODCJKALFJBGADNIGGENKK, tube.GALCCBGMHGPHCAEBCKIOJBAJDODHGBKOOGAG.OKLNDIIKOBDAHFAMCPCHINBOLLIMPKAPCGEN));
        }
    }
}
