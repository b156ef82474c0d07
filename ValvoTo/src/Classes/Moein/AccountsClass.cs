/*
 * Defines a fixed chart of accounts as a three-level tree under a None root, with static lookups
 * over it. GetChailds walks the tree down one level and GetParent walks it up one level; the two
 * switches mirror each other, so a node's children all report that node as their parent.
 * GetDBTables maps an account to the DBTables values whose rows hold its balances, and a grouping
 * account lists the tables of its children. GetPersianName supplies a display label. Nothing is
 * cached or shared: each call builds a fresh array or string, so callers may modify what they get
 * back.
 */
namespace ValvoTo.Classes.Moein
{
    /// <summary>
    /// Stateless holder for the account enum and its lookups; every member is static, so the class
    /// is never instantiated for its data.
    /// </summary>
    public class AccountsClass
    {
        /// <summary>
        /// Members carry no explicit numbers, so None is 0 and each later member is one more than
        /// the one before it, ending at MojodyeKala with 36. Inserting a member anywhere but the
        /// end shifts the numeric value of every member after it. Declaration order does not follow
        /// the tree: MojodyeKala is declared last but sits directly under DaraeyeDarJaryan.
        /// </summary>
        public enum Accounts
        {
            /// <summary>
            /// Root of the tree and the enum's zero value, so default(Accounts) and every slot of a
            /// freshly allocated Accounts array is None; the default branches of GetChailds and
            /// GetParent rely on this.
            /// </summary>
            None,
            /// <summary>
            /// دارایی بلند مدت
            /// </summary>
            DaraeyeBolandModat,
            /// <summary>
            /// دارایی در جریان
            /// </summary>
            DaraeyeDarJaryan,
            /// <summary>
            /// Bedehi, Daramad, Hazine and Contoroli are top-level groups along with the two
            /// members above, and each sits directly under None.
            /// </summary>
            Bedehi,
            Daramad,
            Hazine,
            Contoroli,
            /// <summary>
            /// دارایی ثابت 
            /// </summary>
            DaraeyeSabeteMashhood,
            /// <summary>
            /// بدهکاران تجاری
            /// </summary>
            BedehkaraneTejari,
            /// <summary>
            /// حساب اسناد دریافتنی
            /// </summary>
            AsnadeDaryaftaniParent,
            /// <summary>
            /// موجودی نقد و بانک
            /// </summary>
            MojodyeNaghdoBank,
            /// <summary>
            /// بستانکاران تجاری
            /// </summary>
            BestankaraneTejari,
            /// <summary>
            /// حساب اسناد پرداختی تجاری
            /// </summary>
            AsnadePardakhtiTejari,
            /// <summary>
            /// Groups four leaf accounts: HoghoghePeyk, HoghoghePersonel, HesabeTakhfifateMoshtari
            /// and HesabeTakhfifateForoshgah.
            /// </summary>
            SayereHesabhaVaAsnadePardakhti,
            /// <summary>
            /// حساب پیش دریافت
            /// </summary>
            PishDaryaftha,
            /// <summary>
            /// درآمدهای عملیاتی
            /// </summary>
            DarmadhayeAmalyati,
            /// <summary>
            /// هزینه های عملیاتی
            /// </summary>
            HazinehayeAmalyati,
            /// <summary>
            /// حساب انتظامی
            /// </summary>
            HesabhayeEntezami,
            /// <summary>
            /// حساب اموال
            /// </summary>
            Amval,
            /// <summary>
            /// حساب مشتریان
            /// </summary>
            Moshtaryan,
            /// <summary>
            /// حساب اسناد دریافتنی
            /// </summary>
            AsnadeDaryafti,
            /// <summary>
            /// حساب صندوقها
            /// </summary>
            Sandoghha,
            /// <summary>
            /// حساب بانک ها
            /// </summary>
            Bankha,
            /// <summary>
            /// حساب اسناد در جریان وصول 
            /// </summary>
            AsnadeDarJaryaneVosol,
            /// <summary>
            /// حساب تامین کنندگان
            /// </summary>
            TaminKonandegan,
            /// <summary>
            /// حساب تامین کنندگان غیر تجاری
            /// </summary>
            TaminKonandeganeGheyreTejari,
            /// <summary>
            /// حساب اسناد پرداختنی
            /// </summary>
            AsnadePardakhti,
            /// <summary>
            /// حساب حقوق پیک
            /// </summary>
            HoghoghePeyk,
            /// <summary>
            /// حساب حقوق پرسنل
            /// </summary>
            HoghoghePersonel,
            /// <summary>
            /// حساب کسری تخفیفات مشتریان
            /// </summary>
            HesabeTakhfifateMoshtari,
            /// <summary>
            /// حساب کسری تخفیفات فروشگاه
            /// </summary>
            HesabeTakhfifateForoshgah,
            /// <summary>
            /// حساب پیش دریافت
            /// </summary>
            HesabePishDaryaftha,
            /// <summary>
            /// حساب درآمد
            /// </summary>
            Daramadha,
            /// <summary>
            /// حساب هزینه
            /// </summary>
            Hazineha,
            /// <summary>
            /// حساب اسناد هزینه
            /// </summary>
            AsnadeHazine,
            /// <summary>
            /// حساب اسناد انتظامی
            /// </summary>
            AsnadeEntezami,
            /// <summary>
            /// حساب موجودی کالا
            /// </summary>
            MojodyeKala,
        }

        /// <summary>
        /// Returns the direct children of an account, in a fixed order that GetDBTables follows
        /// when it lists a group's tables. Passing None yields the six top-level groups, so
        /// starting from None and recursing on each child visits the whole tree. Only grouping
        /// accounts have a case; each leaf falls through to the default branch.
        /// </summary>
        public static Accounts[] GetChailds(Accounts account)
        {
            switch (account)
            {
                // None has a case of its own, so asking for the root's children gives the six
                // groups rather than the leaf marker from the default branch.
                case Accounts.None:
                    return new Accounts[]
                    {
                        Accounts.DaraeyeBolandModat,
                        Accounts.DaraeyeDarJaryan,
                        Accounts.Bedehi,
                        Accounts.Daramad,
                        Accounts.Hazine,
                        Accounts.Contoroli
                    };
                case Accounts.DaraeyeBolandModat:
                    return new Accounts[]
                    {
                        Accounts.DaraeyeSabeteMashhood
                    };
                // MojodyeKala is a leaf here at the second level, unlike the other children, which
                // each group further accounts. A full walk from None therefore reaches it one step
                // earlier than leaves such as Moshtaryan, which is reached through
                // BedehkaraneTejari.
                case Accounts.DaraeyeDarJaryan:
                    return new Accounts[]
                    {
                        Accounts.BedehkaraneTejari,
                        Accounts.AsnadeDaryaftaniParent,
                        Accounts.MojodyeNaghdoBank,
                        Accounts.MojodyeKala
                    };
                case Accounts.Bedehi:
                    return new Accounts[]
                    {
                        Accounts.BestankaraneTejari,
                        Accounts.AsnadePardakhtiTejari,
                        Accounts.SayereHesabhaVaAsnadePardakhti,
                        Accounts.PishDaryaftha
                    };
                case Accounts.Daramad:
                    return new Accounts[]
                    {
                        Accounts.DarmadhayeAmalyati
                    };
                case Accounts.Hazine:
                    return new Accounts[]
                    {
                        Accounts.HazinehayeAmalyati
                    };
                case Accounts.Contoroli:
                    return new Accounts[]
                    {
                        Accounts.HesabhayeEntezami
                    };
                case Accounts.DaraeyeSabeteMashhood:
                    return new Accounts[]
                    {
                        Accounts.Amval
                    };
                case Accounts.BedehkaraneTejari:
                    return new Accounts[]
                    {
                        Accounts.Moshtaryan
                    };
                case Accounts.AsnadeDaryaftaniParent:
                    return new Accounts[]
                    {
                        Accounts.AsnadeDaryafti
                    };
                case Accounts.MojodyeNaghdoBank:
                    return new Accounts[]
                    {
                        Accounts.Sandoghha,
                        Accounts.Bankha,
                        Accounts.AsnadeDarJaryaneVosol
                    };
                case Accounts.BestankaraneTejari:
                    return new Accounts[]
                    {
                        Accounts.TaminKonandegan,
                        Accounts.TaminKonandeganeGheyreTejari
                    };
                case Accounts.AsnadePardakhtiTejari:
                    return new Accounts[]
                    {
                        Accounts.AsnadePardakhti
                    };
                case Accounts.SayereHesabhaVaAsnadePardakhti:
                    return new Accounts[]
                    {
                        Accounts.HoghoghePeyk,
                        Accounts.HoghoghePersonel,
                        Accounts.HesabeTakhfifateMoshtari,
                        Accounts.HesabeTakhfifateForoshgah
                    };
                case Accounts.PishDaryaftha:
                    return new Accounts[]
                    {
                        Accounts.HesabePishDaryaftha
                    };
                case Accounts.DarmadhayeAmalyati:
                    return new Accounts[]
                    {
                        Accounts.Daramadha
                    };
                case Accounts.HazinehayeAmalyati:
                    return new Accounts[]
                    {
                        Accounts.Hazineha,
                        Accounts.AsnadeHazine
                    };
                case Accounts.HesabhayeEntezami:
                    return new Accounts[]
                    {
                        Accounts.AsnadeEntezami
                    };
                // Leaves get a one-element array holding None (the enum's zero value), not an
                // empty array. A loop over the result therefore runs once with None. For example,
                // GetChailds(Bankha) gives [None], and recursing on that None returns the six
                // top-level groups again.
                default:
                    return new Accounts[1];
            }
        }

        /// <summary>
        /// Inverse of GetChailds, returning the single node one level up. None itself, and any
        /// value without a case, hits the default branch and returns None. Because GetParent(None)
        /// is None, climbing until the result is None always stops. For example, HoghoghePeyk goes
        /// to SayereHesabhaVaAsnadePardakhti, then Bedehi, then None.
        /// </summary>
        public static Accounts GetParent(Accounts account)
        {
            switch (account)
            {
                // The six top-level groups report None as their parent, matching the list
                // GetChailds returns for None.
                case Accounts.DaraeyeBolandModat:
                case Accounts.DaraeyeDarJaryan:
                case Accounts.Bedehi:
                case Accounts.Daramad:
                case Accounts.Hazine:
                case Accounts.Contoroli:
                    return Accounts.None;

                case Accounts.DaraeyeSabeteMashhood:
                    return Accounts.DaraeyeBolandModat;

                case Accounts.BedehkaraneTejari:
                case Accounts.AsnadeDaryaftaniParent:
                case Accounts.MojodyeNaghdoBank:
                // MojodyeKala is grouped here with the three grouping accounts, which keeps it
                // consistent with its place in GetChailds(DaraeyeDarJaryan).
                case Accounts.MojodyeKala:
                    return Accounts.DaraeyeDarJaryan;

                case Accounts.BestankaraneTejari:
                case Accounts.AsnadePardakhtiTejari:
                case Accounts.SayereHesabhaVaAsnadePardakhti:
                case Accounts.PishDaryaftha:
                    return Accounts.Bedehi;

                case Accounts.DarmadhayeAmalyati:
                    return Accounts.Daramad;

                case Accounts.HazinehayeAmalyati:
                    return Accounts.Hazine;

                case Accounts.HesabhayeEntezami:
                    return Accounts.Contoroli;

                case Accounts.Amval:
                    return Accounts.DaraeyeSabeteMashhood;

                case Accounts.Moshtaryan:
                    return Accounts.BedehkaraneTejari;

                case Accounts.AsnadeDaryafti:
                    return Accounts.AsnadeDaryaftaniParent;

                case Accounts.Sandoghha:
                case Accounts.Bankha:
                case Accounts.AsnadeDarJaryaneVosol:
                    return Accounts.MojodyeNaghdoBank;

                case Accounts.TaminKonandegan:
                case Accounts.TaminKonandeganeGheyreTejari:
                    return Accounts.BestankaraneTejari;

                case Accounts.AsnadePardakhti:
                    return Accounts.AsnadePardakhtiTejari;

                case Accounts.HoghoghePeyk:
                case Accounts.HoghoghePersonel:
                case Accounts.HesabeTakhfifateMoshtari:
                case Accounts.HesabeTakhfifateForoshgah:
                    return Accounts.SayereHesabhaVaAsnadePardakhti;

                case Accounts.HesabePishDaryaftha:
                    return Accounts.PishDaryaftha;

                case Accounts.Daramadha:
                    return Accounts.DarmadhayeAmalyati;

                case Accounts.Hazineha:
                case Accounts.AsnadeHazine:
                    return Accounts.HazinehayeAmalyati;

                case Accounts.AsnadeEntezami:
                    return Accounts.HesabhayeEntezami;

                // Also reached for None itself, so the root is its own parent.
                default:
                    return Accounts.None;
            }
        }
        /// <summary>
        /// Lists the DBTables that hold the records behind an account. A grouping account returns
        /// the tables of its children, in the same order GetChailds lists those children. An
        /// account with a single child shares that child's case and gets the same array. Accounts
        /// without a case, including None, fall to the default branch.
        /// </summary>
        public static DBTables[] GetDBTables(Accounts account)
        {
            switch (account)
            {
                // DaraeyeBolandModat, DaraeyeSabeteMashhood and Amval form a single chain of one
                // child each, so all three resolve to the same single table.
                case Accounts.DaraeyeBolandModat:
                case Accounts.DaraeyeSabeteMashhood:
                case Accounts.Amval:
                    return new DBTables[]
                    {
                        DBTables.Chattels
                    };
                // Concatenation of the children's results in child order. BedehkaraneTejari gives
                // Customers, AsnadeDaryaftaniParent gives GetDoc, MojodyeNaghdoBank gives Cash,
                // BankBranch and BranchVosol, and MojodyeKala gives GoodCount, which makes six
                // entries. A table added under one of these children must also be added here.
                case Accounts.DaraeyeDarJaryan:
                    return new DBTables[]
                    {
                        DBTables.Customers,
                                DBTables.GetDoc,
                                DBTables.Cash,
                                DBTables.BankBranch,
                                DBTables.BranchVosol,
                                DBTables.GoodCount
                    };
                case Accounts.BedehkaraneTejari:
                case Accounts.Moshtaryan:
                    return new DBTables[]
                    {
                        DBTables.Customers
                    };
                case Accounts.AsnadeDaryaftaniParent:
                case Accounts.AsnadeDaryafti:
                    return new DBTables[]
                    {
                        DBTables.GetDoc
                    };
                // The three tables match the separate cases for Sandoghha, Bankha and
                // AsnadeDarJaryaneVosol below, in that order.
                case Accounts.MojodyeNaghdoBank:
                    return new DBTables[]
                    {
                        DBTables.Cash,
                                DBTables.BankBranch,
                                DBTables.BranchVosol
                    };
                case Accounts.Sandoghha:
                    return new DBTables[]
                    {
                        DBTables.Cash
                    };
                case Accounts.Bankha:
                    return new DBTables[]
                    {
                        DBTables.BankBranch
                    };
                case Accounts.AsnadeDarJaryaneVosol:
                    return new DBTables[]
                    {
                        DBTables.BranchVosol
                    };
                // Seven tables built from the four children of Bedehi: Suppliers, then PayDoc,
                // then the four from SayereHesabhaVaAsnadePardakhti, then CSPreGet.
                case Accounts.Bedehi:
                    return new DBTables[]
                    {
                        DBTables.Suppliers,
                                DBTables.PayDoc,
                                DBTables.Courier,
                                DBTables.Personnel,
                                DBTables.CSDiscount,
                                DBTables.StoreDiscount,
                                DBTables.CSPreGet
                    };
                // TaminKonandegan shares its parent's case and returns only Suppliers.
                // TaminKonandeganeGheyreTejari has no case in this switch, so it takes the default
                // branch.
                case Accounts.BestankaraneTejari:
                case Accounts.TaminKonandegan:
                    return new DBTables[]
                    {
                        DBTables.Suppliers
                    };
                case Accounts.AsnadePardakhtiTejari:
                case Accounts.AsnadePardakhti:
                    return new DBTables[]
                    {
                        DBTables.PayDoc
                    };
                // Union of the four single-table leaf cases for HoghoghePeyk, HoghoghePersonel,
                // HesabeTakhfifateMoshtari and HesabeTakhfifateForoshgah further down.
                case Accounts.SayereHesabhaVaAsnadePardakhti:
                    return new DBTables[]
                    {
                        DBTables.Courier,
                                DBTables.Personnel,
                                DBTables.CSDiscount,
                                DBTables.StoreDiscount
                    };
                case Accounts.PishDaryaftha:
                case Accounts.HesabePishDaryaftha:
                    return new DBTables[]
                    {
                        DBTables.CSPreGet
                    };
                case Accounts.Daramad:
                case Accounts.DarmadhayeAmalyati:
                    return new DBTables[]
                    {
                        DBTables.Revenue
                    };
                // The order is Outlay then Outlays, while the leaf cases map Hazineha to Outlays
                // and AsnadeHazine to Outlay. This group's list therefore does not follow the
                // child order GetChailds gives, which is Hazineha and then AsnadeHazine.
                case Accounts.Hazine:
                case Accounts.HazinehayeAmalyati:
                    return new DBTables[]
                    {
                        DBTables.Outlay,
                                DBTables.Outlays
                    };
                case Accounts.Contoroli:
                case Accounts.HesabhayeEntezami:
                    return new DBTables[]
                    {
                        DBTables.CSEntezami
                    };
                case Accounts.HoghoghePeyk:
                    return new DBTables[]
                    {
                        DBTables.Courier
                    };
                case Accounts.HoghoghePersonel:
                    return new DBTables[]
                    {
                        DBTables.Personnel
                    };
                case Accounts.HesabeTakhfifateMoshtari:
                    return new DBTables[]
                    {
                        DBTables.CSDiscount
                    };
                case Accounts.HesabeTakhfifateForoshgah:
                    return new DBTables[]
                    {
                        DBTables.StoreDiscount
                    };
                // Daramadha has its own case but returns the same single Revenue table as Daramad
                // and DarmadhayeAmalyati above.
                case Accounts.Daramadha:
                    return new DBTables[]
                    {
                        DBTables.Revenue
                    };
                case Accounts.Hazineha:
                    return new DBTables[]
                    {
                        DBTables.Outlays
                    };
                case Accounts.AsnadeHazine:
                    return new DBTables[]
                    {
                        DBTables.Outlay
                    };
                case Accounts.AsnadeEntezami:
                    return new DBTables[]
                    {
                        DBTables.CSEntezami
                    };
                case Accounts.MojodyeKala:
                    return new DBTables[]
                    {
                        DBTables.GoodCount
                    };
                // As in GetChailds, the result holds one element, here the zero value of DBTables,
                // not an empty array. Callers get a table value back even for None.
                default:
                    return new DBTables[1];
            }
        }

        /// <summary>
        /// Maps each account to its label through a switch that assigns the result and breaks.
        /// Every member except None has a case. None, and any integer cast to Accounts outside the
        /// declared range, leaves the empty string from the first assignment.
        /// </summary>
        public static string GetPersianName(Accounts accounts)
        {
            // Starting from string.Empty means the method never returns null, even for values that
            // match no case.
            string result = string.Empty;
            switch (accounts)
            {
                case Accounts.Amval: result = "اموال"; break;
                case Accounts.AsnadeDarJaryaneVosol: result = "اسناد در جریان وصول"; break;
                // The two cases stacked here share one label. The label is not unique, so it
                // cannot be turned back into a single enum value.
                case Accounts.AsnadeDaryafti:
                case Accounts.AsnadeDaryaftaniParent: result = "اسناد دریافتنی"; break;
                case Accounts.AsnadeEntezami: result = "اسناد انتظامی"; break;
                case Accounts.AsnadeHazine: result = "اسناد هزینه"; break;
                case Accounts.AsnadePardakhti: result = "اسناد پرداختی"; break;
                case Accounts.AsnadePardakhtiTejari: result = "اسناد پرداختی تجاری"; break;
                case Accounts.Bankha: result = "بانک ها"; break;
                case Accounts.Bedehi: result = "بدهی"; break;
                case Accounts.BedehkaraneTejari: result = "بدهکاران تجاری"; break;
                case Accounts.BestankaraneTejari: result = "بستانکاران تجاری"; break;
                case Accounts.Contoroli: result = "کنترلی"; break;
                case Accounts.DaraeyeBolandModat: result = "دارایی بلند مدت"; break;
                case Accounts.DaraeyeDarJaryan: result = "دارایی در جریان"; break;
                case Accounts.DaraeyeSabeteMashhood: result = "دارایی های ثابت"; break;
                case Accounts.Daramad: result = "درآمد"; break;
                case Accounts.Daramadha: result = "درآمدها"; break;
                case Accounts.DarmadhayeAmalyati: result = "درآمدهای عملیاتی"; break;
                case Accounts.Hazine: result = "هزینه"; break;
                case Accounts.Hazineha: result = "هزینه ها"; break;
                case Accounts.HazinehayeAmalyati: result = "هزینه های عملیاتی"; break;
                // HesabePishDaryaftha and PishDaryaftha (further down) return identical strings,
                // which is a second pair of accounts that the label alone cannot tell apart.
                case Accounts.HesabePishDaryaftha: result = "پیش دریافتها"; break;
                case Accounts.HesabeTakhfifateForoshgah: result = "حساب تخفیفات فروشگاه"; break;
                case Accounts.HesabeTakhfifateMoshtari: result = "حساب تخفیفات مشتری"; break;
                case Accounts.HesabhayeEntezami: result = "حساب های انتظامی"; break;
                case Accounts.HoghoghePersonel: result = "حقوق پرسنل"; break;
                case Accounts.HoghoghePeyk: result = "حقوق پیک"; break;
                case Accounts.MojodyeNaghdoBank: result = "موجودی نقدو بانک"; break;
                case Accounts.Moshtaryan: result = "مشتریان"; break;
                case Accounts.PishDaryaftha: result = "پیش دریافتها"; break;
                case Accounts.Sandoghha: result = "صندوقها"; break;
                case Accounts.SayereHesabhaVaAsnadePardakhti: result = "سایر حسابها و اسناد پرداختنی"; break;
                case Accounts.TaminKonandegan: result = "تامین کنندگان"; break;
                case Accounts.TaminKonandeganeGheyreTejari: result = "تامین کنندگان غیرتجاری"; break;
                case Accounts.MojodyeKala: result = "موجودی کالا"; break;
            }
            // There is no default branch. The single return covers both matched labels and the
            // empty-string case.
            return result;
        }
    }
}
