/*
 * Shows, in one maximized window, a set of related documents of many kinds, each loaded through
 * its own class. The caller passes an ArrayList of TBL items, each pairing a document id with a
 * ConFields kind. On Load, ShowDocs walks that list and hands each usable item to the Show method
 * for its kind. Each Show method loads its data, builds a read-only grid and a hidden permission
 * label, and appends them to the form with a header and splitter through Add. It then lets the
 * kind's SetGrid fill the grid. When every item has been handled, ShowDocs shares the form height
 * among the grids.
 */
using ValvoTo.Classes.Buy;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Cheque;
using ValvoTo.Classes.Chattels;
using ValvoTo.Classes.Courier;
using ValvoTo.Classes.DebtorCreditorNotic;
using ValvoTo.Classes.Money;
using ValvoTo.Classes.Order;
using ValvoTo.Classes.Outlay;
using ValvoTo.Classes.Personnel;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.Store;
using ValvoTo.Classes.TransferAccount;
using ValvoTo.Classes.TransferMoneyDoc;
using ValvoTo.Forms.Global;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.Moein
{
    /// <summary>
    /// One entry of the list this form shows: DocID identifies the document and ConFields selects
    /// which Show method loads it. ShowDocs skips an entry whose DocID is Guid.Empty, and a
    /// ConFields value with no case in its switch produces no section.
    /// </summary>
    public class TBL
    {
        public Guid DocID { get; set; }

        public MoeinShowDetailsForm.ConFields ConFields { get; set; }

        public TBL(Guid docID, MoeinShowDetailsForm.ConFields conFields)
        {
            DocID = docID;
            ConFields = conFields;
        }
    }

    /// <summary>
    /// Builds its whole content at run time: each listed document becomes a section made of a
    /// splitter, a grid or permission label, and a header label, all docked. The number of sections
    /// therefore depends on the list, not on the designer.
    /// </summary>
    public class MoeinShowRelationDocsForm : ForInheritForm
    {
        /// <summary>
        /// List given by the caller. Only items that are TBL instances are used; any other item is
        /// skipped by ShowDocs. The reference is kept as passed and is read only when the form
        /// loads.
        /// </summary>
        private readonly ArrayList _arrayList;

        private IContainer components;

        /// <summary>
        /// InitializeComponent runs first so the Load handler is wired; nothing is built until
        /// Load. A null or empty list is accepted and leaves the form blank.
        /// </summary>
        public MoeinShowRelationDocsForm(ArrayList arrayList)
        {
            InitializeComponent();
            _arrayList = arrayList;
        }

        /// <summary>
        /// Builds all sections once. Calling ShowDocs a second time would append another full set
        /// of sections, because Add only appends and never clears Controls.
        /// </summary>
        private void MoeinShowRelationDocsForm_Load(object sender, EventArgs e)
        {
            ShowDocs();
        }

        /// <summary>
        /// Turns each list item into a section, then sizes the grids. Nothing is removed or reused,
        /// so the result depends only on the list contents and their order.
        /// </summary>
        private void ShowDocs()
        {
            // Counts every list item, including those skipped below. It is the divisor for the
            // grid heights at the end of this method.
            int i = 0;
            // Returning before any control is added also guarantees that i is at least 1 when the
            // height division at the end runs.
            if (_arrayList == null || _arrayList.Count < 1)
            {
                return;
            }
            for (int j = 0; j < _arrayList.Count; j++)
            {
                i++;
                // The as cast yields null for an item of another type, so such items are skipped
                // instead of throwing.
                var tbl = _arrayList[j] as TBL;
                if (tbl == null || tbl.DocID == Guid.Empty)
                {
                    continue;
                }
                // Each case routes to exactly one Show method. The order and plain variants of buy
                // and sale share a method and differ only in the isOrder flag, and the buy log has
                // its own method.
                switch (tbl.ConFields)
                {
                    case MoeinShowDetailsForm.ConFields.GetChequeDocID:
                        ShowGetChequeDoc(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.GetMoneyDocID:
                        ShowGetMoneyDoc(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.GetOrderDocID:
                        ShowGetOrderDoc(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.PayChequeDocID:
                        ShowPayChequeDoc(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.PayMoneyDocID:
                        ShowPayMoneyDoc(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.PayOrderDocID:
                        ShowPayOrderDoc(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.OutlayDocID:
                        ShowOutlayDoc(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.OrderBuyDocID:
                        ShowByDoc(tbl.DocID, isOrder: true);
                        break;

                    case MoeinShowDetailsForm.ConFields.BuyDocID:
                        ShowByDoc(tbl.DocID, isOrder: false);
                        break;

                    case MoeinShowDetailsForm.ConFields.OrderSaleDocID:
                        ShowSaleDoc(tbl.DocID, isOrder: true);
                        break;

                    case MoeinShowDetailsForm.ConFields.SaleDocID:
                        ShowSaleDoc(tbl.DocID, isOrder: false);
                        break;

                    case MoeinShowDetailsForm.ConFields.SaleDeletedDoc:
                        ShowSaleDeletedDoc(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.SaleLogDoc:
                        ShowSaleLogDoc(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.BuyLogDoc:
                        ShowByLogDoc(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.TransferDocID:
                        ShowTransferDoc(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.CloseCashDocID:
                        ShowCloseCashDoc(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.PayToCourierDocID:
                        ShowPayToCourier(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.BuyReturnDocID:
                        ShowBuyReturnDoc(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.SaleReturnDocID:
                        ShowSaleReturnDoc(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.StoreEnterGood:
                        ShowStoreEnterGood(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.CreditorNoticeHeader:
                        ShowCreditorNotice(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.DebtorNoticeHeader:
                        ShowDebtorNotice(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.TransferAccountDocID:
                        ShowTransferAccountDoc(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.StoreEnterDetailDocID:
                        ShowStoreEnterDetailDoc(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.StoreExitDetailDocID:
                        ShowStoreExitDetailDoc(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.StoreWastDetailDocID:
                        ShowStoreWastDetailDoc(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.PayToPersonnelDocID:
                        ShowPayToPersonnel(tbl.DocID);
                        break;

                    case MoeinShowDetailsForm.ConFields.ChattelDocID:
                        ShowChattelDoc(tbl.DocID);
                        break;
                }
            }
            // Only grids are resized; a permission label that replaced a grid is docked to fill
            // and is not touched here. Example: a form height of 900 and 3 list items give each
            // grid 900 / 3 - 100 = 200 pixels, using integer division. Because i also counts
            // skipped items and store detail ids with no header, each grid gets a smaller share
            // than the number of visible sections alone would give.
            foreach (Control item in Controls)
            {
                if (item is ExtendedGridEX.ExtendedGridEXView)
                {
                    item.Size = new Size(item.Size.Width, base.Size.Height / i - 100);
                }
            }
        }

        /// <summary>
        /// Follows the steps every Show method shares. It loads the data, makes a fresh grid and a
        /// hidden permission label, and adds them with the header through Add. Only then does it
        /// call SetGrid, so Add always sees the label hidden and places the grid.
        /// </summary>
        private void ShowGetChequeDoc(Guid id)
        {
            DataTable getCheque = GetChequeClass.GetGetCheque(id);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد دریافت چک را ندارید");
            Add("سند دریافت چک", permissionLabel, extendedGridEXView);
            GetChequeClass.SetGrid(extendedGridEXView, permissionLabel, getCheque, false);
        }

        /// <summary>
        /// Same steps as the cheque view. The money and order views, for both receipt and payment,
        /// pass the loaded table last to a longer SetGrid overload, each with the same fixed 0L, 0L
        /// and flag values.
        /// </summary>
        private void ShowGetMoneyDoc(Guid id)
        {
            DataTable getMoney = GetMoneyClass.GetGetMoney(id);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد دریافت نقدی را ندارید");
            Add("سند دریافت نقدی", permissionLabel, extendedGridEXView);
            GetMoneyClass.SetGrid(extendedGridEXView, permissionLabel, 0L, 0L, false, false, true, getMoney);
        }

        /// <summary>
        /// Identical in shape to ShowGetMoneyDoc; only the loader class, header and permission
        /// message differ.
        /// </summary>
        private void ShowGetOrderDoc(Guid id)
        {
            DataTable getOrder = GetOrderClass.GetGetOrder(id);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد دریافت حواله را ندارید");
            Add("سند دریافت حواله", permissionLabel, extendedGridEXView);
            GetOrderClass.SetGrid(extendedGridEXView, permissionLabel, 0L, 0L, false, false, true, getOrder);
        }

        /// <summary>
        /// Payment counterpart of ShowGetChequeDoc, using the same four-argument SetGrid form.
        /// </summary>
        private void ShowPayChequeDoc(Guid id)
        {
            DataTable payCheque = PayChequeClass.GetPayCheque(id);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد پرداخت چک را ندارید");
            Add("سند پرداخت چک", permissionLabel, extendedGridEXView);
            PayChequeClass.SetGrid(extendedGridEXView, permissionLabel, payCheque, false);
        }

        /// <summary>
        /// Payment counterpart of ShowGetMoneyDoc, with the same long SetGrid argument list.
        /// </summary>
        private void ShowPayMoneyDoc(Guid id)
        {
            DataTable payMoney = PayMoneyClass.GetPayMoney(id);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد پرداخت نقدی را ندارید");
            Add("سند پرداخت نقدی", permissionLabel, extendedGridEXView);
            PayMoneyClass.SetGrid(extendedGridEXView, permissionLabel, 0L, 0L, false, false, true, payMoney);
        }

        /// <summary>
        /// Payment counterpart of ShowGetOrderDoc.
        /// </summary>
        private void ShowPayOrderDoc(Guid id)
        {
            DataTable payOrder = PayOrderClass.GetPayOrder(id);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد پرداخت حواله را ندارید");
            Add("سند پرداخت حواله", permissionLabel, extendedGridEXView);
            PayOrderClass.SetGrid(extendedGridEXView, permissionLabel, 0L, 0L, false, false, true, payOrder);
        }

        /// <summary>
        /// Single-table view. Like the other DataTable views except the account transfer, it does
        /// not call ExpandRows.
        /// </summary>
        private void ShowOutlayDoc(Guid id)
        {
            DataTable outlayDoc = OutlayDocClass.GetOutlayDoc(id);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد هزینه را ندارید");
            Add("سند هزینه", permissionLabel, extendedGridEXView);
            OutlayDocClass.SetGrid(extendedGridEXView, permissionLabel, outlayDoc, false);
        }

        /// <summary>
        /// isOrder only chooses the header text; the query and grid setup are identical for orders
        /// and plain buy documents. ExpandRows runs after SetGrid so it acts on the rows that
        /// SetGrid bound from the DataSet.
        /// </summary>
        private void ShowByDoc(Guid id, bool isOrder)
        {
            DataSet docWithDetails = BuyHeaderDocClass.GetDocWithDetails(id);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد خرید را ندارید");
            if (!isOrder)
            {
                Add("سند خرید", permissionLabel, extendedGridEXView);
            }
            else
            {
                Add("سفارش خرید", permissionLabel, extendedGridEXView);
            }
            // Plain documents pass checkPermission true, while the log view below passes false for
            // the same grid setup.
            BuyHeaderDocClass.SetGrid(extendedGridEXView, permissionLabel, docWithDetails, false, false, true);
            extendedGridEXView.ExpandRows();
        }

        /// <summary>
        /// Uses GetLogs instead of GetDocWithDetails for the same id. Otherwise it builds its grid
        /// through the same BuyHeaderDocClass.SetGrid and keeps the buy permission message.
        /// </summary>
        private void ShowByLogDoc(Guid id)
        {
            DataSet logs = BuyHeaderDocClass.GetLogs(id);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد خرید را ندارید");
            Add("ویرایش فاکتور خرید", permissionLabel, extendedGridEXView);
            BuyHeaderDocClass.SetGrid(extendedGridEXView, permissionLabel, logs, false, false, false);
            extendedGridEXView.ExpandRows();
        }

        /// <summary>
        /// Sale counterpart of ShowByDoc: isOrder again changes only the header. SetGrid here takes
        /// seven arguments with the DataSet fourth.
        /// </summary>
        private void ShowSaleDoc(Guid id, bool isOrder)
        {
            DataSet docWithDetails = SaleHeaderDocClass.GetDocWithDetails(id);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد فروش را ندارید");
            if (!isOrder)
            {
                Add("فاکتور فروش", permissionLabel, extendedGridEXView);
            }
            else
            {
                Add("سفارش فروش", permissionLabel, extendedGridEXView);
            }
            SaleHeaderDocClass.SetGrid(extendedGridEXView, permissionLabel, docWithDetails, false, false, false, true);
            extendedGridEXView.ExpandRows();
        }

        /// <summary>
        /// Loads the header-with-details DataSet for a deleted sale and expands its rows after
        /// binding.
        /// </summary>
        private void ShowSaleDeletedDoc(Guid id)
        {
            DataSet deletedDoc = SaleDeletedHeaderDocClass.GetDeletedDoc(id);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد فروش را ندارید");
            Add("حذف فاکتور فروش", permissionLabel, extendedGridEXView);
            SaleDeletedHeaderDocClass.SetGrid(extendedGridEXView, permissionLabel, deletedDoc, false);
            extendedGridEXView.ExpandRows();
        }

        /// <summary>
        /// Loads through GetDeletedDoc exactly as ShowSaleDeletedDoc does. Only the header text
        /// differs, so for a given id both kinds show the same data.
        /// </summary>
        private void ShowSaleLogDoc(Guid id)
        {
            DataSet deletedDoc = SaleDeletedHeaderDocClass.GetDeletedDoc(id);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد فروش را ندارید");
            Add("ویرایش فاکتور فروش", permissionLabel, extendedGridEXView);
            SaleDeletedHeaderDocClass.SetGrid(extendedGridEXView, permissionLabel, deletedDoc, false);
            extendedGridEXView.ExpandRows();
        }

        /// <summary>
        /// Single-table view whose SetGrid takes no extra flags, like the cash and store views
        /// below.
        /// </summary>
        private void ShowTransferDoc(Guid id)
        {
            DataTable transferMoneyDoc = TransferMoneyDocClass.GetTransferMoneyDoc(id);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد انتقال را ندارید");
            Add("سند انتقال", permissionLabel, extendedGridEXView);
            TransferMoneyDocClass.SetGrid(extendedGridEXView, permissionLabel, transferMoneyDoc);
        }

        /// <summary>
        /// Same shape as ShowTransferDoc, using the cash document class.
        /// </summary>
        private void ShowCloseCashDoc(Guid id)
        {
            DataTable cashDoc = CashDocClass.GetCashDoc(id);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد تحویل صندوق را ندارید");
            Add("سند تحویل صندوق", permissionLabel, extendedGridEXView);
            CashDocClass.SetGrid(extendedGridEXView, permissionLabel, cashDoc);
        }

        /// <summary>
        /// Same shape as ShowPayToPersonnel, with the courier payment class.
        /// </summary>
        private void ShowPayToCourier(Guid id)
        {
            DataTable payDoc = PayToCourierDocClass.GetPayDoc(id);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد پرداخت حقوق پیک را ندارید");
            Add("سند پرداخت حقوق پیک", permissionLabel, extendedGridEXView);
            PayToCourierDocClass.SetGrid(extendedGridEXView, permissionLabel, payDoc, false);
        }

        /// <summary>
        /// This loader takes filter text rather than a Guid. The text is built from the field name
        /// and the id in its default hyphenated Guid form, inside single quotes. The false passed
        /// next and the two false flags to SetGrid are fixed for this view.
        /// </summary>
        private void ShowBuyReturnDoc(Guid id)
        {
            string selectCommandText = Classes.Buy.BuyReturnHeaderClass.Fields.BuyReturnHID + " = '" + id + "'";
            DataSet docWithDetails = Classes.Buy.BuyReturnHeaderClass.GetDocWithDetails(selectCommandText, false);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد مرجوعی از خرید را ندارید");
            Add("سند مرجوعی از خرید", permissionLabel, extendedGridEXView);
            Classes.Buy.BuyReturnHeaderClass.SetGrid(extendedGridEXView, permissionLabel, docWithDetails, false, false);
            extendedGridEXView.ExpandRows();
        }

        /// <summary>
        /// Mirrors ShowBuyReturnDoc, building the same kind of filter with the sale return field
        /// name.
        /// </summary>
        private void ShowSaleReturnDoc(Guid id)
        {
            string selectCommandText = Classes.Sale.SaleReturnHeaderClass.Fields.SaleReturnHID + " = '" + id + "'";
            DataSet docWithDetails = Classes.Sale.SaleReturnHeaderClass.GetDocWithDetails(selectCommandText, false);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد مرجوعی از فروش را ندارید");
            Add("سند مرجوعی از فروش", permissionLabel, extendedGridEXView);
            Classes.Sale.SaleReturnHeaderClass.SetGrid(extendedGridEXView, permissionLabel, docWithDetails, false, false);
            extendedGridEXView.ExpandRows();
        }

        /// <summary>
        /// Loads the store entry header with its details by header id and expands the rows after
        /// binding.
        /// </summary>
        private void ShowStoreEnterGood(Guid id)
        {
            DataSet enterStoreDocWithDetails = StoreEnterGoodHeaderDoc.GetEnterStoreDocWithDetails(id);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد ورود به انبار را ندارید");
            Add("سند ورود به انبار", permissionLabel, extendedGridEXView);
            StoreEnterGoodHeaderDoc.SetGrid(extendedGridEXView, permissionLabel, enterStoreDocWithDetails);
            extendedGridEXView.ExpandRows();
        }

        /// <summary>
        /// Filter text names the column [ID], with a leading space and no WHERE keyword. In that
        /// form it differs from the chattel view, which passes a whole WHERE clause.
        /// </summary>
        private void ShowCreditorNotice(Guid id)
        {
            string selectCommandText = " [ID] = '" + id + "'";
            DataSet creditorNoticeWithDetail = CreditorNoticeHeaderClass.GetCreditorNoticeWithDetail(selectCommandText);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن آگهی های بستانکار را ندارید");
            Add("آگهی بستانکار", permissionLabel, extendedGridEXView);
            CreditorNoticeHeaderClass.SetGrid(extendedGridEXView, permissionLabel, creditorNoticeWithDetail);
            extendedGridEXView.ExpandRows();
        }

        /// <summary>
        /// Mirror of ShowCreditorNotice for debtor notices, with the same bare [ID] condition.
        /// </summary>
        private void ShowDebtorNotice(Guid id)
        {
            string selectCommandText = " [ID] = '" + id + "'";
            DataSet debtorNoticeWithDetail = DebtorNoticeHeaderClass.GetDebtorNoticeWithDetail(selectCommandText);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن آگهی های بدهکار را ندارید");
            Add("آگهی بدهکار", permissionLabel, extendedGridEXView);
            DebtorNoticeHeaderClass.SetGrid(extendedGridEXView, permissionLabel, debtorNoticeWithDetail);
            extendedGridEXView.ExpandRows();
        }

        /// <summary>
        /// The only DataTable-based view in this form that also calls ExpandRows after SetGrid.
        /// </summary>
        private void ShowTransferAccountDoc(Guid id)
        {
            DataTable transferDoc = TransferAccountDocClass.GetTransferDoc(id);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد انتقال حساب را ندارید");
            Add("سند انتقال حساب", permissionLabel, extendedGridEXView);
            TransferAccountDocClass.SetGrid(extendedGridEXView, permissionLabel, transferDoc);
            extendedGridEXView.ExpandRows();
        }

        /// <summary>
        /// The id given here belongs to a detail row. GetHeaderID maps it to its header, so the
        /// whole entry document is shown, the same section ShowStoreEnterGood builds. When no
        /// header is found (Guid.Empty), nothing is added at all, not even a header or splitter,
        /// although ShowDocs has already counted the item.
        /// </summary>
        private void ShowStoreEnterDetailDoc(Guid id)
        {
            var headerID = StoreEnterGoodDetailDoc.GetHeaderID(id);
            if (headerID != Guid.Empty)
            {
                DataSet enterStoreDocWithDetails = StoreEnterGoodHeaderDoc.GetEnterStoreDocWithDetails(headerID);
                ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
                Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد ورود به انبار را ندارید");
                Add("سند ورود به انبار", permissionLabel, extendedGridEXView);
                StoreEnterGoodHeaderDoc.SetGrid(extendedGridEXView, permissionLabel, enterStoreDocWithDetails);
                extendedGridEXView.ExpandRows();
            }
        }

        /// <summary>
        /// Same detail-to-header lookup as ShowStoreEnterDetailDoc, applied to store exit
        /// documents; an empty header id again adds nothing.
        /// </summary>
        private void ShowStoreExitDetailDoc(Guid id)
        {
            Guid headerID = StoreExitGoodDetailDocs.GetHeaderID(id);
            if (headerID != Guid.Empty)
            {
                DataSet exitStoreDocWithDetails = StoreExitGoodHeaderDoc.GetExitStoreDocWithDetails(headerID);
                ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
                Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد خروج از انبار را ندارید");
                Add("سند خروج از انبار", permissionLabel, extendedGridEXView);
                StoreExitGoodHeaderDoc.SetGrid(extendedGridEXView, permissionLabel, exitStoreDocWithDetails);
                extendedGridEXView.ExpandRows();
            }
        }

        /// <summary>
        /// Same detail-to-header lookup, applied to waste store documents; an empty header id adds
        /// nothing.
        /// </summary>
        private void ShowStoreWastDetailDoc(Guid id)
        {
            Guid headerID = StoreWasteDetailDoc.GetHeaderID(id);
            if (headerID != Guid.Empty)
            {
                DataSet wasteStoreDocWithDetails = StoreWasteHeaderDoc.GetWasteStoreDocWithDetails(headerID);
                ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
                Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد انبار ضایعات را ندارید");
                Add("سند انبار ضایعات", permissionLabel, extendedGridEXView);
                StoreWasteHeaderDoc.SetGrid(extendedGridEXView, permissionLabel, wasteStoreDocWithDetails);
                extendedGridEXView.ExpandRows();
            }
        }

        /// <summary>
        /// Single-table view; SetGrid gets the table and one false flag, as in the courier payment
        /// view.
        /// </summary>
        private void ShowPayToPersonnel(Guid id)
        {
            DataTable payDoc = PayToPersonnelDocClass.GetPayDoc(id);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد پرداخت حقوق پرسنل را ندارید");
            Add("سند پرداخت حقوق پرسنل", permissionLabel, extendedGridEXView);
            PayToPersonnelDocClass.SetGrid(extendedGridEXView, permissionLabel, payDoc, false);
        }

        /// <summary>
        /// Passes a whole WHERE clause with a table-qualified column, unlike the notice views,
        /// which pass a bare condition. SetGrid gets the fixed flags false and true.
        /// </summary>
        private void ShowChattelDoc(Guid id)
        {
            string selectCommandText = " WHERE dbo.tblChattelsDoc.ID = '" + id + "'";
            DataTable docs = ChattelsDocClass.GetDocs(selectCommandText);
            ExtendedGridEX.ExtendedGridEXView extendedGridEXView = GetExtendedGridEXView();
            Label permissionLabel = GetPermissionLabel("شما اجازه دیدن اسناد اموال را ندارید");
            Add("سند خرید اموال", permissionLabel, extendedGridEXView);
            ChattelsDocClass.SetGrid(extendedGridEXView, permissionLabel, docs, false, true);
        }

        /// <summary>
        /// Appends one section in the order splitter, content, header. Every part is docked, so
        /// this order inside Controls decides how the sections stack. The VisibleChanged handler
        /// acts only while the grid is still in Controls, so it swaps at most once; hiding the
        /// label again later does not bring the grid back.
        /// </summary>
        private void Add(string headerText, Label lblPermission, ExtendedGridEX.ExtendedGridEXView exView)
        {
            base.Controls.Add(GetSplitter());
            // The matching SetGrid call runs after this in every Show method, so the grid is added
            // first and the permission label takes its place if SetGrid later shows the label.
            if (lblPermission.Visible)
            {
                // Taken only for a label that is already visible when Add runs. Every Show method
                // here creates its label hidden and calls Add before SetGrid, so they all take the
                // else branch.
                base.Controls.Add(lblPermission);
            }
            else
            {
                base.Controls.Add(exView);
                lblPermission.VisibleChanged += delegate
                {
                    if (lblPermission.Visible && Controls.Contains(exView))
                    {
                        int index = Controls.GetChildIndex(exView);
                        Controls.Remove(exView);
                        Controls.Add(lblPermission);
                        // Putting the label at the grid's former index keeps it in the same place
                        // in the docking order, so the section does not move within the stack.
                        Controls.SetChildIndex(lblPermission, index);
                    }
                };
            }
            // The header goes last in each section, after the content and the splitter.
            base.Controls.Add(GetTextLabel(headerText));
        }

        /// <summary>
        /// Header bar for one section: docked to the top with a fixed 41-pixel height, with bold
        /// navy text centred in it.
        /// </summary>
        private Label GetTextLabel(string text)
        {
            return new Label
            {
                Dock = DockStyle.Top,
                Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Point, 178),
                ForeColor = Color.Navy,
                Location = new Point(0, 0),
                Size = new Size(732, 41),
                TextAlign = ContentAlignment.MiddleCenter,
                Text = text
            };
        }

        /// <summary>
        /// Starts hidden, so Add places the grid first. Dock Fill lets a label that is shown take
        /// the remaining free area. Every label gets the same Name, so a lookup by that name can
        /// match several controls.
        /// </summary>
        private Label GetPermissionLabel(string text)
        {
            return new Label
            {
                BackColor = Color.White,
                Dock = DockStyle.Fill,
                Location = new Point(0, 0),
                Name = "lblNotPermissionForUsers",
                Size = new Size(866, 139),
                TabIndex = 7,
                Text = text,
                TextAlign = ContentAlignment.MiddleCenter,
                Visible = false
            };
        }

        /// <summary>
        /// Read-only grid: editing and deleting are off, the command bar offers only print and
        /// print preview, and the filter editor is hidden. The 173-pixel height is replaced by the
        /// resize at the end of ShowDocs. The nested MainGridEX initializer sets a property on the
        /// grid's existing MainGridEX object rather than assigning a new one.
        /// </summary>
        private ExtendedGridEX.ExtendedGridEXView GetExtendedGridEXView()
        {
            return new ExtendedGridEX.ExtendedGridEXView
            {
                AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False,
                AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False,
                BackColor = SystemColors.Window,
                CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False,
                CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False,
                CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.False,
                CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.False,
                CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.False,
                CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True,
                CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False,
                CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True,
                ConvertDateTimeInShow = true,
                Dock = DockStyle.Top,
                FilterEditorVisible = false,
                FilterMode = Janus.Windows.GridEX.FilterMode.None,
                Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0),
                GroupByBoxVisible = true,
                GroupTotal = Janus.Windows.GridEX.GroupTotals.Always,
                HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True,
                Location = new Point(0, 41),
                PageFooterCenterText = "",
                PageHeaderCenterText = "",
                PageHeaderLeftText = "",
                PageHeaderRightText = "",
                PrintCount = 1,
                PrintPageNumber = true,
                ShowBuiltInRowNumberChildColumn = true,
                ShowBuiltInRowNumberColumn = true,
                ShowCommandBar = true,
                Size = new Size(732, 173),
                TotalRow = Janus.Windows.GridEX.InheritableBoolean.False,
                MainGridEX =
                {
                    GroupByBoxVisible = false
                }
            };
        }

        /// <summary>
        /// Thin 3-pixel silver bar docked to the top; it separates one section from the next and
        /// can be dragged to change the space between the neighbouring docked controls.
        /// </summary>
        private Splitter GetSplitter()
        {
            return new Splitter
            {
                BackColor = Color.Silver,
                Dock = DockStyle.Top,
                Location = new Point(0, 214),
                Size = new Size(732, 3),
                TabStop = true
            };
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a maximized window and wires Load to MoeinShowRelationDocsForm_Load, which is the
        /// only place the document sections are built.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(732, 355);
            Name = "MoeinShowRelationDocsForm";
            Text = "نمایش سند(های) مرتبط";
            WindowState = FormWindowState.Maximized;
            Load += MoeinShowRelationDocsForm_Load;
            ResumeLayout(false);
        }
    }
}
