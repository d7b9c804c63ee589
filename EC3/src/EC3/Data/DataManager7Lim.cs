namespace EC3.Data
{
    /// <summary>
    /// The bolt classes whose strengths CalcUtils looks up by name (GetFub, GetFyb): 4.6, 5.6,
    /// 6.8, 10.9 and 4.8.
    /// </summary>
    public static class DataManager7Lim
    {
        public static string[] Material2005
        {
            get
            {
                return new string[]
                {
                    EC3.Properties.Resources.All_46,
                    EC3.Properties.Resources.All_56,
                    EC3.Properties.Resources.All_68,
                    EC3.Properties.Resources.All_109,
                    EC3.Properties.Resources.All_48
                };
            }
        }
    }
}
