/*
 * Reads purchase and sale price averages for a good from the database and starts a stock-count
 * check. Each query method opens its own connection from DataBaseClass.ConnectionString, runs one
 * command and closes it again. Both buy-average overloads call [dbo].[GetBuyAvragePrice] and read
 * its BuyAVG output. GetAvrageBuyPriceOfGoodInDependCount falls back to the scalar overload when
 * its own procedure fails. Errors are logged through LogExceptions.LogThis under _className, and
 * the method then returns 0, null, a fallback value or nothing rather than rethrowing.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ValvoTo.Classes.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Classes.EnterGood
{
    public class EnterGoodClass
    {
        /// <summary>
        /// Numbering starts at 1 and each later member follows on, so EnterDate is 2 and
        /// EnterStoreDetailDoc is 7.
        /// </summary>
        public enum Fields
        {
            EnterGoodID = 1,
            EnterDate,
            GoodID ,
            BuyUnitPrice,
            BaseCount,
            CurrentCount,
            EnterStoreDetailDoc
        }

        /// <summary>
        /// Form name that every catch block in this class passes to LogExceptions.LogThis.
        /// </summary>
        const string _className = "EnterGoodClass";

        /// <summary>
        /// گرفتن میانگین قیمت خرید کالا به صورت یک به یک
        /// </summary>
        /// <param name="goodID">کد کالا</param>
        /// <returns>قیمت خرید کامل</returns>
        public static  long GetAvrageBuyPriceOfGood(Guid goodID, bool withDate, DateTime endDate)
        {
            try
            {
                SqlConnection Con = new SqlConnection(DataBaseClass.ConnectionString);

                SqlCommand Com = new SqlCommand();
                Com.CommandTimeout = 999999999;
                Com.Connection = Con; 
                Com.CommandType = CommandType.StoredProcedure;
                Com.CommandText = "[dbo].[GetBuyAvragePrice]";
                // The table overload below calls the same procedure with ReturnTable true; here it
                // is false and any result set is not read.
                Com.Parameters.Add(new SqlParameter("ReturnTable", false));
                Com.Parameters.Add(new SqlParameter("GoodID", goodID));
                Com.Parameters.Add(new SqlParameter("WithDate", withDate));
                Com.Parameters.Add(new SqlParameter("EndDate", endDate));
                Com.Parameters.Add(new SqlParameter("@UseGoodTable", true));
                // BuyAVG is an output parameter, so its value is only available after the command
                // has run.
                SqlParameter outPut = Com.Parameters.Add("BuyAVG", SqlDbType.BigInt);

                outPut.Direction = ParameterDirection.Output;
                
                if (Con.State != ConnectionState.Open) Con.Open();
                Com.ExecuteNonQuery();
                if (Con.State != ConnectionState.Closed) Con.Close();
                // A database NULL arrives as DBNull rather than null, so it passes this check. Its
                // text is empty, TryParse fails and result stays 0. A value of 12345 parses to
                // 12345 and is cast to long.
                if (outPut.Value != null)
                {
                    decimal result;
                    decimal.TryParse(outPut.Value.ToString(), out result);
                    return (long)result;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                // Shows the error and records it; the caller receives 0, the same as for an empty
                // average.
                LogExceptions.LogThis(_className, "GetAvrageBuyPriceOfGood", ex, true);
                return 0;
            }
        }

        /// <summary>
        /// گرفتن میانگین قیمت خرید کالا به صورت یک به یک
        /// </summary>
        /// <param name="goodID">کد کالا</param>
        public static DataTable GetAvrageBuyPriceOfGood(Guid goodID, ref long avgBuy, bool withDate, DateTime endDate)
        {
            try
            {
                // An empty good ID returns null before any database work and leaves avgBuy
                // unchanged.
                if (goodID == Guid.Empty) return null;
                SqlConnection Con = new SqlConnection(DataBaseClass.ConnectionString);

                SqlCommand Com = new SqlCommand();
                Com.CommandTimeout = 999999999;
                Com.Connection = Con;
                Com.CommandType = CommandType.StoredProcedure;
                Com.CommandText = "[dbo].[GetBuyAvragePrice]";
                Com.Parameters.Add(new SqlParameter("ReturnTable", true));
                Com.Parameters.Add(new SqlParameter("GoodID", goodID));
                Com.Parameters.Add(new SqlParameter("WithDate", withDate));
                Com.Parameters.Add(new SqlParameter("EndDate", endDate));
                Com.Parameters.Add(new SqlParameter("@UseGoodTable", true));

                SqlParameter outPut = Com.Parameters.Add("BuyAVG", SqlDbType.BigInt);


                outPut.Direction = ParameterDirection.Output;
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = Com;
                DataTable dt = new DataTable();
                // Fill opens and closes a closed connection by itself, so no explicit Open or
                // Close is needed. The output value is read after Fill returns.
                da.Fill(dt);
                // avgBuy is written only when an output value came back; a DBNull value parses to
                // 0 and so sets avgBuy to 0.
                if (outPut.Value != null)
                {
                    decimal result;
                    decimal.TryParse(outPut.Value.ToString(), out result);
                    avgBuy = (long)result;
                }
                return dt;
            }
            catch (Exception ex)
            {
                // Log rows for this overload carry the name GetAvrageBuyPriceOfGoodAndReturnTable;
                // the caller gets null.
                LogExceptions.LogThis(_className, "GetAvrageBuyPriceOfGoodAndReturnTable", ex, true);
                return null;
            }
        }
        public static long GetAvrageBuyPriceOfGoodInDependCount(Guid goodID)
        {
            try
            {
                SqlConnection Con = new SqlConnection(DataBaseClass.ConnectionString);

                SqlCommand Com = new SqlCommand();
                Com.CommandTimeout = 999999999;
                Com.Connection = Con;
                Com.CommandType = CommandType.StoredProcedure;
                Com.CommandText = "[dbo].[GetBuyAvragePriceDependCount]";
                Com.Parameters.Add(new SqlParameter("GoodID", goodID));
                // This replaces the timeout set above, so the procedure gets one second. A timeout
                // throws into the outer catch, which falls back to the undated average.
                Com.CommandTimeout = 1;
                SqlParameter outPut = Com.Parameters.Add("BuyAVG", SqlDbType.BigInt);

                outPut.Direction = ParameterDirection.Output;
                
                if (Con.State != ConnectionState.Open) Con.Open();
                // The inner finally closes the connection even when execution throws, before the
                // outer catch runs the fallback on a new connection.
                try
                {
                    Com.ExecuteNonQuery();
                }
                finally
                {
                    if (Con.State != ConnectionState.Closed) Con.Close();
                }
                if (outPut.Value != null)
                {
                    decimal result;
                    decimal.TryParse(outPut.Value.ToString(), out result);
                    return (long)result;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                // Logged without a message box. The result of GetAvrageBuyPriceOfGood with no date
                // filter is returned instead, and that call itself returns 0 if it fails.
                LogExceptions.LogThis(_className, "GetAvrageBuyPriceOfGoodInDependCount", ex, false);
                return GetAvrageBuyPriceOfGood(goodID, false, DateTime.Now);
            }
        }

        /// <summary>
        /// گرفتن میانگین قیمت فروش کالا
        /// </summary>
        /// <param name="goodID">لید کالا</param>
        /// <returns>میانگین قمیت فروش</returns>
        public static long GetAvrageSalePriceOfGood(Guid goodID)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                // AVG over the good's sale lines returns one row even when no line matches,
                // holding NULL in that case.
                SqlDataAdapter da = new SqlDataAdapter("SELECT AVG(UnitPrice) FROM  tblSaleDetailDocs WHERE GoodID = @GoodID", cn);
                da.SelectCommand.Parameters.AddWithValue("@GoodID", goodID);
                DataTable dtSales = new DataTable();
                da.Fill(dtSales);

                if (dtSales.Rows.Count > 0)
                {
                    long tempSale;
                    // The value is parsed as a whole number. NULL, whose text is empty, or any
                    // text that is not a whole number leaves tempSale at 0.
                    long.TryParse(dtSales.Rows[0][0].ToString(), out tempSale);
                    return tempSale;
                }
                else
                {
                    return 0;
                }
            }
            catch(Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAvrageSalePriceOfGood", ex, true);
                return 0;
            }
        }

        public static void CheckGoodCountInStoreLastFiftyDoc()
        {
        }

        public static void CheckGoodCountInStoreAllGood()
        {
            try
            {
                SqlConnection Con = new SqlConnection(DataBaseClass.ConnectionString);
                // Runs CheckGoodCountInStore with @DoAll set to 'True' as a text command; nothing
                // is returned to the caller.
                SqlCommand Com = new SqlCommand("EXEC CheckGoodCountInStore @DoAll = 'True'", Con);
                Com.CommandTimeout = 999999999;

                if (Con.State != ConnectionState.Open) Con.Open();
                Com.ExecuteNonQuery();
                if (Con.State != ConnectionState.Closed) Con.Close();
            }
            catch (Exception ex)
            {
                // Failures are logged without a message box and otherwise ignored.
                LogExceptions.LogThis(_className, "CheckGoodCountInStoreAllGood", ex, false);
            }
        }
    }
}
