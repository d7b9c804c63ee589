/*
 * Fills caller-supplied lists with fixed catalogues of bolt sizes and bolt property classes, each
 * entry labelled by a resource string. Both static methods empty the target list first and then
 * add their rows in a fixed order. Repeated calls therefore leave the same contents rather than
 * duplicates, and no state is kept between calls.
 */
using System.Resources;
using EC3.Data;

namespace EC3.Data
{
    public class BoltUtils
    {
        /// <summary>
        /// Each row's first numeric argument matches the size in its resource key, e.g. All_M20
        /// gets 20. Rows are added smallest first, so list position follows size.
        /// </summary>
        static public void FillBoltList( BoltDiameterList boltlist)
        {
            boltlist.Items.Clear();
            boltlist.Items.Add(new Bolt(EC3.Properties.Resources.All_M5, 5, 9.2, 3.5, 14.20, 8.0, 0.8));
            boltlist.Items.Add(new Bolt(EC3.Properties.Resources.All_M6, 6, 11.5, 4, 20.10, 10.0, 1));
            boltlist.Items.Add(new Bolt(EC3.Properties.Resources.All_M8, 8, 15, 5.5, 36.6, 13.0, 1.25));
            boltlist.Items.Add(new Bolt(EC3.Properties.Resources.All_M10, 10, 19.6, 7, 58, 17, 1.5));
            // Rows from All_M12 to All_M36 use the eleven-argument Bolt constructor with four
            // extra values, while the other sizes pass only seven.
            boltlist.Items.Add(new Bolt(EC3.Properties.Resources.All_M12, 12, 21.9, 8, 84.3, 19, 1.75, 23.91, 22, 10, 2.5));
            boltlist.Items.Add(new Bolt(EC3.Properties.Resources.All_M16, 16, 27.7, 10, 157, 24, 2.0, 29.56, 27, 13, 3.0));
            boltlist.Items.Add(new Bolt(EC3.Properties.Resources.All_M20, 20, 34.6, 13, 245, 30, 2.5, 35.03, 32, 16, 3.0));
            boltlist.Items.Add(new Bolt(EC3.Properties.Resources.All_M24, 24, 41.6, 15, 353, 36, 3.0, 45.2, 41, 19, 4.0));
            boltlist.Items.Add(new Bolt(EC3.Properties.Resources.All_M30, 30, 53.1, 19, 561, 46, 3.5, 55.37, 50, 24, 4.0));
            boltlist.Items.Add(new Bolt(EC3.Properties.Resources.All_M36, 36, 63.5, 23, 817, 55, 4, 66.44, 60, 29, 5.0));
            boltlist.Items.Add(new Bolt(EC3.Properties.Resources.All_M42, 42, 75, 26, 1120, 65, 4.5));
            boltlist.Items.Add(new Bolt(EC3.Properties.Resources.All_M48, 48, 86.5, 30, 1473, 75, 5.0));
            boltlist.Items.Add(new Bolt(EC3.Properties.Resources.All_M56, 56, 98, 35, 2030, 85, 5.5));
            boltlist.Items.Add(new Bolt(EC3.Properties.Resources.All_M64, 64, 110, 40, 2675, 95, 6));
            boltlist.Items.Add(new Bolt(EC3.Properties.Resources.All_M72, 72, 121, 45, 3460, 105, 6));
            boltlist.Items.Add(new Bolt(EC3.Properties.Resources.All_M80, 80, 133, 50, 4344, 115, 6));
            boltlist.Items.Add(new Bolt(EC3.Properties.Resources.All_M90, 90, 150, 57, 5591, 130, 6));
            boltlist.Items.Add(new Bolt(EC3.Properties.Resources.All_M100, 100, 167, 63, 6995, 145, 6));
        }

        /// <summary>
        /// Ten classes are added. The first two are built with separate property setters and the
        /// rest with object initializers, which set the same three properties.
        /// </summary>
        static public void FillBoltClassList(BoltClassList boltClasslist)
        {
            boltClasslist.Items.Clear();

            BoltClass cls36 = new BoltClass();
            cls36.Name = EC3.Properties.Resources.All_36;
            cls36.TensRes = 300;
            cls36.PlastLim = 180;
            boltClasslist.Items.Add(cls36);

            BoltClass cls46 = new BoltClass(); 
            cls46.Name = EC3.Properties.Resources.All_46;
            cls46.TensRes = 400; 
            cls46.PlastLim = 240;
            boltClasslist.Items.Add(cls46);

            // In every row TensRes is the key's leading number times 100, and PlastLim is TensRes
            // times the key's last digit over ten. For example, All_109 gives TensRes 1000 and
            // PlastLim 1000 × 0.9 = 900, and All_36 gives 300 × 0.6 = 180.
            boltClasslist.Items.Add(new BoltClass() { Name = EC3.Properties.Resources.All_48, TensRes = 400, PlastLim = 320});
            boltClasslist.Items.Add(new BoltClass() { Name = EC3.Properties.Resources.All_56, TensRes = 500, PlastLim = 300 });
            boltClasslist.Items.Add(new BoltClass() { Name = EC3.Properties.Resources.All_58, TensRes = 500, PlastLim = 400 });
            boltClasslist.Items.Add(new BoltClass() { Name = EC3.Properties.Resources.All_66, TensRes = 600, PlastLim = 360 });
            boltClasslist.Items.Add(new BoltClass() { Name = EC3.Properties.Resources.All_68, TensRes = 600, PlastLim = 480 });
            boltClasslist.Items.Add(new BoltClass() { Name = EC3.Properties.Resources.All_88, TensRes = 800, PlastLim = 640 });
            boltClasslist.Items.Add(new BoltClass() { Name = EC3.Properties.Resources.All_109, TensRes = 1000, PlastLim = 900 });
            boltClasslist.Items.Add(new BoltClass() { Name = EC3.Properties.Resources.All_129, TensRes = 1200, PlastLim = 1080 });
        }
    }

}
