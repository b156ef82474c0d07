/*
 * Builds a GoodPricesUserControl in Set mode for a good whose only price property has a stored 10%
 * markup over the buy price. It checks that building the control rewrites that property from the
 * buy price it is given. Every static or shared setting it changes is put back in a finally block,
 * so other tests see the old values.
 */
using System;
using System.Data;
using System.Reflection;
using ValvoTo.Classes.Goods;
using ValvoTo.UserControls.Global;
using Xunit;
using PropertyCollection = ValvoTo.Classes.Goods.PropertyCollection;

namespace ValvoTo.Tests.Classes
{
    /// <summary>Controls of UserControls/ built in code, with no database server.</summary>
    public class ControlFindsTests
    {
        [Fact]
        public void SalePricesBuiltInSetModeFollowTheBuyPrice()
        {
            // A good carrying one price property (stored 5,000) and a stored markup of 10% on it.
            var price = new Property { PropertyID = Guid.NewGuid(), PropertyName = "Price", PropertyType = PropertyTypeEnum.Integer, Value = "5000" };
            var good = new Good(true) { Group = new Group() };
            // The good's private property list is replaced so the good carries only this one price
            // property.
            typeof(Good).GetField("_properties", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(good, new PropertyCollection { price });
            // The static price-property cache is swapped for this one property, and its old value
            // is kept in cached so it can be restored at the end.
            FieldInfo cache = typeof(PricePropertiesClass).GetField("_allPriceProperties", BindingFlags.Static | BindingFlags.NonPublic);
            object cached = cache.GetValue(null);
            cache.SetValue(null, new PropertyCollection { price });
            // The markup table holds one row: this property's ID with the value 10.
            var percents = new DataSet();
            percents.Tables.Add().Columns.Add("PropID", typeof(Guid));
            percents.Tables[0].Columns.Add("Value", typeof(int));
            percents.Tables[0].Rows.Add(price.PropertyID, 10);
            object savedPercents = NoServer.Settings["SalePercentOfBuy"], savedRound = NoServer.Settings["BuyRound"];
            NoServer.Settings["SalePercentOfBuy"] = percents;
            NoServer.Settings["BuyRound"] = 0;
            try
            {
                // Trace: a buy price of 10000 plus 10% gives 11000, and the stored 5000 takes no
                // part in the result.
                using (new GoodPricesUserControl(GoodPricesUserControlMode.Set, true, 10000, good))
                {
                    Assert.Equal("11000", price.Value);
                }
            }
            finally
            {
                cache.SetValue(null, cached);
                NoServer.Settings["SalePercentOfBuy"] = savedPercents;
                NoServer.Settings["BuyRound"] = savedRound;
            }
        }
    }
}
