namespace RV2
{
    /// <summary>
    /// The modules bought with the registration. Nothing sets them to bought: with no valid
    /// registration every flag stays false, Pak stays 0 and Day stays 0 (no days granted).
    /// </summary>
    public static class Maduls
    {
        public static int Day { get; private set; }
        public static int Pak { get; private set; }
        public static bool Personnel { get; private set; }
        public static bool GoodSerial { get; private set; }
        public static bool Store { get; private set; }
        public static bool Distribution { get; private set; }
        public static bool EShop { get; private set; }
        public static bool BoothSale { get; private set; }
        public static bool Discount { get; private set; }
        public static bool SupplierReport { get; private set; }
        public static bool Courier { get; private set; }
        public static bool Kiosk { get; private set; }

        internal static void SetNotBought()
        {
            Day = Pak = 0;
            Personnel = GoodSerial = Store = Distribution = EShop = BoothSale = Discount = SupplierReport = Courier = Kiosk = false;
        }
    }
}
