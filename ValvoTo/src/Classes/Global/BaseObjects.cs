/*
 * Central registry of fixed record IDs and cached shared groups. The static Guid properties name
 * specific records such as properties, groups, stores, customers, accounts and document types,
 * which other code looks up by ID. The Group properties load their group through Group.Load on
 * first access and keep it in a static field for the rest of the process. GoodsGroup alone can be
 * reset from outside, which forces a reload on the next read.
 */
using System;
using ValvoTo.Classes.Goods;

namespace ValvoTo.Classes.Global
{
    public class BaseObjects
    {
        // Names the supplier and marketer tables carry in the data sets that relate them.
        public enum TableName { Supplier, Marketer }

        /// <summary>
        /// These expression-bodied properties build a new Guid from the literal on every access.
        /// Each access therefore returns an equal value, not a shared instance. Upper- and
        /// lower-case literals parse to the same Guid.
        /// </summary>
        public static Guid AdminUserID => new Guid("9f7ec9c2-b9a9-4a6d-b661-c28a52ba7416");
        public static Guid CustomerAdminUserID => new Guid("b469b1b5-d25b-4d1c-a078-081ba7e2cb6b");

        public static Guid GoodNegativeCountPropertyID => new Guid("e29459d5-1814-42c0-a141-1897fcf837ee");
        public static Guid GoodCodePropertyID => new Guid("02bf4b7a-b40e-4db5-a008-200842c54610");
        public static Guid GoodGS1CodePropertyID => new Guid("14a971e8-09df-4319-80a3-f1a45c8ae7f9");
        public static Guid GoodMainUnitPropertyID => new Guid("33563a5e-0763-43db-903c-52878879edd9");
        public static Guid GoodLimitOrderPropertyID => new Guid("4e2aa3d9-f0b5-4d0f-a1e4-65e1d08038f2");
        public static Guid GoodPointOrderPropertyID => new Guid("f83ef4cf-9aa5-4431-997d-b75e15fcbf26");
        public static Guid GoodAutoCodePropertyID => new Guid("87358c09-ca48-4588-a730-cc0f4a6a5d3c");
        public static Guid GoodTaxPropertyID => new Guid("8aa6a999-20b7-41ec-9f66-c8a8421a87d1");
        public static Guid GoodTollPropertyID => new Guid("7efcc44c-e236-4fe3-abb2-a95aafc36649");
        public static Guid GoodBuyUnitPricePropertyID => new Guid("b601a293-6101-4b4a-bb50-5b6509d30b7f");
        public static Guid GoodDiscountPropertyID => new Guid("83cd1877-635e-4662-a2a8-7d3053fb0e8f");
        public static Guid GoodUnitPricePropertyID => new Guid("151b8620-6ee1-41d0-8792-261d53cbddf7");
        public static Guid GoodMarginPropertyID => new Guid("32b03440-876c-4720-bddb-69fa566fe053");
        public static Guid GoodMarkupPropertyID => new Guid("aff61d61-a94e-48ff-bfd2-ad48e27a4e4a");
        public static Guid ChattelGoodSerial => new Guid("83f21e99-7dc3-44af-a968-f6ff92e093be");

        public static Guid BaseGoodGroupID => new Guid("68b82929-3bc2-4ee9-b99b-7119408e59be");
        public static Guid GoodGroupID => new Guid("7d61679e-230a-4976-9440-05028ef2984e");
        public static Guid ListsGroupID => new Guid("9196cf64-f081-4a81-b648-00104df824bf");
        public static Guid UnitsListGroupID => new Guid("0e62602f-387e-4111-8876-6d3e6ce6e31e");
        public static Guid GroupAsPropID => new Guid("5E688222-7946-4B2B-BE71-0623504170EA");

        public static Guid SaleStoreID => new Guid("89bcfab7-e4c6-40e7-a5fc-bb89a5502dae");
        public static Guid WasteStoreID => new Guid("c64c3ca7-3a03-4cff-bd65-ac08ff89b9fe");

        public static Guid KiloClassID => new Guid("45940f36-1656-48b3-b3e1-769f2e5e20d3");
        public static Guid NumberClassID => new Guid("56f91c41-630a-4e36-a6cb-8c66736ac275");
        public static Guid DefaultValuesGoodID => new Guid("189F5558-F5D1-4350-92C2-6CBBCECC85E1");

        public static Guid RegularCustomerID => new Guid("f036afbe-7523-45ff-8995-23e32efe48d7");
        public static Guid KioskCustomerID => new Guid("4FF8FB1E-1430-4091-8190-659AFA865454");
        public static Guid KioskCashID => new Guid("A2971E55-1150-48B3-B278-4A48EC071E2A");
        public static Guid UnKnownSupplierID => new Guid("441f1f76-b5ee-4208-84d9-bba627b40cbf");
        public static Guid UnKnownMarketerID => new Guid("547eb8ee-7a10-45d3-a086-1918ded77a65");

        public static Guid GoodNameIDForLabeling => new Guid("A5908E7C-2E33-4E46-A79E-E048278AEA80");
        public static Guid SupplierIDForLabeling => new Guid("C2AA3A6D-B712-4C48-B350-C540C5F28B5D");
        public static Guid CustomerIDForLabeling => new Guid("297F220C-F8D8-4392-A797-CFC90B241AB7");
        public static Guid SaleDocNumberIDForLabeling => new Guid("2695AD5E-7090-4867-BDAE-B611D3DD4643");

        public static Guid CurrentGoodAccount => new Guid("bb5d3551-9730-4bf4-aaa2-c7d429424b48");
        public static Guid WastGoodAccount => new Guid("aa329560-6e37-4ed6-8930-20e25a265893");

        public static Guid ExcelCountColumnID => new Guid("4995F1B1-7DEE-4528-B888-2AC88CA31526");
        public static Guid ExcelBuyUnitPriceColumnID => new Guid("612E19E8-6F7D-485D-AD98-2F2CD589F9FD");

        public static Guid AllCustomerGroup => new Guid("03721507-8fa6-4bc5-bc69-18e709ca779e");

        public static Guid ChattelsGroupID => new Guid("d4eb6579-74bc-4282-a1cb-ce9a1a2d27c2");

        public static Guid OutlayAccount_Discount => new Guid("168C3316-3A20-4DFD-97F8-C52300E3DE23");

        public static Guid GetDocBargashti => new Guid("7802a399-03bb-487b-accb-08f60f84f794");
        public static Guid GetDocCheque => new Guid("49d0d09a-31c6-4ecf-824a-903b08e1e740");
        public static Guid GetDocZemanati => new Guid("be75e057-92b3-4c61-94fb-cbe84c02e30f");
        public static Guid PayDocBargashti => new Guid("5decb8a5-4c63-4f3a-96df-894067cebd24");
        public static Guid PayDocCheque => new Guid("665a47a7-81bf-4772-a4f1-4a182b4340f1");
        public static Guid PayDocZemanati => new Guid("85cfaa0b-7cee-4a3c-bb9b-c83123f4c28d");

        /// <summary>
        /// Filled on the first read of BaseGoodsGroup. If Group.Load returns null, the next read
        /// tries again.
        /// </summary>
        private static Group _baseGoodsGroup;
        public static Group BaseGoodsGroup
        {
            get
            {
                if (_baseGoodsGroup == null)
                    _baseGoodsGroup = Group.Load(BaseObjects.BaseGoodGroupID);
                return _baseGoodsGroup;
            }
        }

        private static Group _goodsGroup;
        /// <summary>
        /// The cached goods group. The setter is the only way the document offers to invalidate a
        /// cached group.
        /// </summary>
        public static Group GoodsGroup
        {
            get
            {
                if (_goodsGroup == null)
                    _goodsGroup = Group.Load(BaseObjects.GoodGroupID);
                return _goodsGroup;
            }
            set
            {
                // Assigning null first makes the current cached group refresh its goods and
                // properties, and then drops it. The next get then calls Group.Load again.
                // Assigning a non-null group replaces the cache without any refresh.
                if (value == null)
                {
                    _goodsGroup?.RefreshGoods();
                    _goodsGroup?.RefreshProps();
                }
                _goodsGroup = value;
            }
        }

        /// <summary>
        /// Loaded once from ListsGroupID and kept for the process lifetime, with no setter to reset
        /// it.
        /// </summary>
        private static Group _lists;
        public static Group Lists
        {
            get
            {
                if (_lists == null)
                    _lists = Group.Load(BaseObjects.ListsGroupID);
                return _lists;
            }
        }

        /// <summary>
        /// Same lazy pattern, keyed by UnitsListGroupID.
        /// </summary>
        private static Group _units;
        public static Group UnitsListGroup
        {
            get
            {
                if (_units == null)
                    _units = Group.Load(BaseObjects.UnitsListGroupID);
                return _units;
            }
        }

        /// <summary>
        /// Same lazy pattern, keyed by ChattelsGroupID.
        /// </summary>
        private static Group _chattelsGroup;
        public static Group ChattelsGroup
        {
            get
            {
                if (_chattelsGroup == null)
                    _chattelsGroup = Group.Load(BaseObjects.ChattelsGroupID);
                return _chattelsGroup;
            }
        }

    }
}
