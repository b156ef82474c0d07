/*
 * Event handlers for the main window. Menu items and dashboard buttons each build a child form and
 * pass it to ShowForms. Timers refresh the totals labels, start background jobs, send a daily SMS
 * and poll a card reader, and the close handlers manage shutdown and re-login. Several flags are
 * shared across handlers: _bRaiseEvent stops the alarm panel and its menu item from updating each
 * other during a toggle, _RFIDPortIsOpen records that the reader port is open, and ReLogin and
 * AskQuestionForExit must be set before Close because ValvoToMainForm_FormClosing reads them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.Buy;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Discount;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Notes;
using ValvoTo.Classes.Personnel;
using ValvoTo.Classes.Remembers;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.Store;
using ValvoTo.Forms.Buy;
using ValvoTo.Forms.CS;
using ValvoTo.Forms.Cash;
using ValvoTo.Forms.DiscountTables;
using ValvoTo.Forms.Engin;
using ValvoTo.Forms.Moein;
using ValvoTo.Forms.Outlay;
using ValvoTo.Forms.Pay_Get_Docs;
using ValvoTo.Forms.Sale;
using ValvoTo.Forms.Store;
using ValvoTo.Forms.Users;
using ValvoTo.Properties;
using ValvoTo.UserControls.Global;
using ValvoTo.UserControls.Sale;
using Janus.Windows.Common;
using Janus.Windows.UI.Dock;
using MyMessageBoxNamespace;
using ShowSaleForm = ValvoTo.Forms.Sale.ShowSaleForm;
using System.Net.Http;

namespace ValvoTo.Forms.Global
{
	public partial class ValvoToMainForm : ForInheritForm
	{
		/// <summary>
		/// For every branch returned by GetAllBranchs(false), this computes the remaining account
		/// through MoeinClass.GetReminderAccount and writes it back with SetBranchAmount only when
		/// it differs from the stored Account column. Any exception ends the whole loop silently,
		/// so branches after a failing row keep their stored value.
		/// </summary>
		void CheckBranchAmount()
		{
			try
			{
				DataTable dt = BranchClass.GetAllBranchs(false);

				if(dt != null && dt.Rows.Count > 0)
				{
					for(int i = 0; i < dt.Rows.Count; i++)
					{
						long tmplngAccount = 0;
						string str = string.Empty;
						// GetReminderAccount fills tmplngAccount through the ref parameter; str is
						// filled as well but is not read here.
						MoeinClass.GetReminderAccount(DBTables.BankBranch,
							(Guid)dt.Rows[i][BranchClass.Fields.BranchID.ToString()], ref tmplngAccount, ref str, true);

						long tmpAccount = 0;
						// A stored value that fails to parse leaves tmpAccount at 0. A computed
						// balance of 500 then triggers a write, while a computed 0 does not.
						long.TryParse(dt.Rows[i][BranchClass.Fields.Account.ToString()].ToString(), out tmpAccount);

						if(tmpAccount != tmplngAccount)
						{
							BranchClass.SetBranchAmount(tmplngAccount,
								(Guid)dt.Rows[i][BranchClass.Fields.BranchID.ToString()]);
						}
					}
				}
			}
			catch { }
		}

		void SaleHeaderDocClass_saleDocRemoved()
		{
			RefreshTotalSale();
		}

		/// <summary>
		/// Each tick refreshes the date, then starts three new background threads for reminders,
		/// unread notes and the special cash SMS check. None of them is joined or tracked, so a job
		/// that runs longer than the timer interval can overlap with the next run.
		/// </summary>
		private void tmrRefreshTime_Tick(object sender, EventArgs e)
		{
			#region RefreshDate

			RefreshDate();

			#endregion
			#region ViewRemembers

			try
			{
				// The reminder display runs on its own thread so the tick returns without waiting
				// for it; a failure to start is ignored.
				Thread viewRemembers = new Thread(RemembersClass.ShowRemembers);
				if(viewRemembers.ThreadState == System.Threading.ThreadState.Unstarted)
				{
					viewRemembers.Start();
				}
			}
			catch { }
			#endregion
			#region NotificationAlarm

			try
			{
				Thread viewNote = new Thread(ShowNotesAlarm);
				if(viewNote.ThreadState == System.Threading.ThreadState.Unstarted)
				{
					viewNote.Start();
				}
			}
			catch { }
			#endregion
			#region CheckSpecialSMS

			try
			{
				// The same pattern applies to the cash alarm check of the special SMS class; its
				// own exceptions are not caught here.
				Thread viewNote = new Thread(ValvoTo.Classes.SMS.SpecialSMSSentClass.CheckCashAlarm);
				if(viewNote.ThreadState == System.Threading.ThreadState.Unstarted)
				{
					viewNote.Start();
				}
			}
			catch(Exception)
			{

			}
			#endregion
			// The three totals labels are refreshed on the tick's own thread after the background
			// jobs have been started.
			RefreshCashAccount();
			RefreshTotalSale();
			RefreshTotalGetPay();

		}

		/// <summary>
		/// Sound and balloon appear only when the current user has at least one unread note; a
		/// count of 0 does nothing. The balloon stays for 2000 ms and shows the count in both its
		/// title and its text, and clicking it is handled by notifyIcon1_BalloonTipClicked.
		/// </summary>
		void ShowNotesAlarm()
		{
			int count = NotesClass.GetNotReadNoteCount(ValvoToUtilityClass.CurrentUserID);
			if(count > 0)
			{
				ValvoToUtilityClass.PlaySound(ValvoTo.Properties.Resources.Reminder);

				notifyIcon1.ShowBalloonTip(2000, " یادداشت جدید " + count.ToString(),
					"عدد یادداشت نخوانده دارید" + count.ToString(), ToolTipIcon.Info);
			}
		}

		/// <summary>
		/// Polls until the clock reaches second 1 of a minute, then restarts tmrRefreshTime so that
		/// its ticks are timed from that moment, and stops itself. Started at 10:15:37, the first
		/// matching tick comes at 10:16:01; a tick that misses second 1 simply waits for the next
		/// minute.
		/// </summary>
		private void tmrStartTimer_Tick(object sender, EventArgs e)
		{
			if(DateTime.Now.Second == 1)
			{
				RefreshDate();
				tmrRefreshTime.Stop();
				tmrRefreshTime.Start();
				tmrStartTimer.Stop();
			}
		}

		/// <summary>
		/// A cash change affects both the cash label and the get/pay total, so both are refreshed.
		/// </summary>
		void CashDocClass_CashAmountChanged()
		{
			RefreshCashAccount();
			RefreshTotalGetPay();
		}

		/// <summary>
		/// Paired with the closed handler below: opening a message box closes the progress bar
		/// form, and closing one calls frm_ProcessOn(0). Both handlers are unsubscribed in
		/// ValvoToMainForm_FormClosed.
		/// </summary>
		void MyMessageBoxForm_MyMessageBoxOpen_MainForm()
		{
			ValvoToUtilityClass.CloseProgressBarForm();
		}

		void MyMessageBoxForm_MyMessageBoxClosed_MainForm()
		{
			frm_ProcessOn(0);
		}

		private void pnlAlarm_VisibleChanged(object sender, EventArgs e)
		{
			// tsmAlarm_Click clears _bRaiseEvent while it changes the panel, so the visibility
			// change it causes does not overwrite the Checked value it sets itself.
			if(!_bRaiseEvent)
				return;

			tsmAlarm.Checked = pnlAlarm.Visible;
		}

		private void PosuiPanelManager1_MdiTabCreated(object sender, MdiTabEventArgs e)
		{
			// The dashboard control is hidden as soon as any MDI tab exists; form_Closed shows it
			// again once no MDI children remain.
			if(PosuiPanelManager1.MdiTabGroups.Length > 0)
			{
				mainFormUserControl1.Visible = false;
			}
		}

		/// <summary>
		/// Every button opens its form through ShowForms with false. Sale goes through GoToSale
		/// with the same arguments as tsmSale_Click, and Good, Buy and Moein build the same forms
		/// as their menu items.
		/// </summary>
		private void mainFormUserControl1_ButtonClick(MainFormUserControl.Buttons button)
		{
			switch(button)
			{

				case MainFormUserControl.Buttons.Good:
					ManageGoodsForm frmManageGoods = ManageGoodsForm.Constructor();
					ShowForms(frmManageGoods, false);
					break;
				case MainFormUserControl.Buttons.Buy:
					BuyForm frmBuy = new BuyForm(false, true, false);
					ShowForms(frmBuy, false);
					break;
				case MainFormUserControl.Buttons.Sale:
					GoToSale(string.Empty, Guid.Empty, false, false);
					break;
				case MainFormUserControl.Buttons.Moein:
					ShowMoeinForm frmMoein = new ShowMoeinForm();
					ShowForms(frmMoein, false);
					break;
				case MainFormUserControl.Buttons.GoodCount:
					ReportGoodCountForm frmReportGoodCount = ReportGoodCountForm.Constructor();
					ShowForms(frmReportGoodCount, false);
					break;
				case MainFormUserControl.Buttons.Dictionary:
					ValvoTo.Forms.Dictionary.DictionaryForm frmDictionary = new Dictionary.DictionaryForm();
					ShowForms(frmDictionary, false);
					break;
				case MainFormUserControl.Buttons.CashReport:
					var frmFastReport = CashBriefReportForm.Constructor();
					ShowForms(frmFastReport, false);
					break;
				case MainFormUserControl.Buttons.PayMoney:
					// The pay and get money screens are user controls wrapped in a
					// ShowUserControlForm with a caption.
					var frmPayMoney = new ShowUserControlForm(new ValvoTo.UserControls.Money.PayMoneyUserControl(), "پرداخت نقدی");
					ShowForms(frmPayMoney, false);
					break;
				case MainFormUserControl.Buttons.GetMoney:
					var frmGetMoney = new ShowUserControlForm(new ValvoTo.UserControls.Money.GetMoneyUserControl(), "دریافت نقدی");
					ShowForms(frmGetMoney, false);
					break;
			}
		}

		private void notifyIcon1_BalloonTipClicked(object sender, EventArgs e)
		{
			Forms.Notes.ShowNotesForm fn = new ValvoTo.Forms.Notes.ShowNotesForm();
			// The notes form is shown modally; a form shown with ShowDialog is not disposed when
			// it closes, so it is disposed explicitly after the dashboard refresh.
			fn.ShowDialog();

			// The unread count is refreshed only while the dashboard is visible.
			if(this.mainFormUserControl1 != null && this.mainFormUserControl1.Visible)
			{
				this.mainFormUserControl1.RefreshUnreadNotes();
			}
			fn.Dispose();
		}

		private void tmrAutobackup_Tick(object sender, EventArgs e)
		{
			// Everything below runs only on the machine that ISServer reports as the server.
			if(!DataBaseClass.ISServer())
				return;

			DataBaseClass.GetAutoBackupInTime();
			// Syncing starts only when connection to the center server is enabled in settings and
			// a connection check succeeds; the false argument is passed through to that check.
			if(GlobalSettingsClass.IsConnectToCenterServer && DataBaseClass.CheckConnectionToCenterServer(false))
			{
				try
				{
					#region TransferCustomerBuyHistory

					// Customer history sync and discount table sync each run on their own thread;
					// only errors while starting them are swallowed here.
					Thread transfeder = new Thread(ValvoTo.Classes.CS.CSClass.SyncWithCenterServer);
					if(transfeder.ThreadState == System.Threading.ThreadState.Unstarted)
					{
						transfeder.Start();
					}

					#endregion

					#region DiscountTables

					//ارسال اطلاعات به سرور اصلی
					Thread Sync = new Thread(ValvoTo.Classes.Global.CenterServerClass.SyncDiscountTables);
					if(Sync.ThreadState == System.Threading.ThreadState.Unstarted)
					{
						Sync.Start();
					}

					#endregion
				}
				catch
				{ }
			}
		}

		void SaleReturnDocForm_ReturnSaleDoc()
		{
			RefreshTotalSale();
		}

		private void lblCashAccount_Click(object sender, EventArgs e)
		{
			RefreshCashAccount();
		}

		private void form_Closed(object sender, EventArgs e)
		{
			// Shared Closed handler for child forms: the form is disposed first, then tested by
			// type.
			Form frm = sender as Form;
			if(frm != null)
			{
				frm.Dispose();
				// In quick-sale-only mode, closing the sale form closes the main form as well.
				// ReLogin and AskQuestionForExit are set before Close so that the closing handler
				// skips the exit question and a new login follows.
				if(frm is SaleForm && CashClass.OpenJustQuickSale)
				{
					ReLogin = true;
					AskQuestionForExit = false;
					Close();
				}
			}

			if(MdiChildren.Length == 0)
			{
				mainFormUserControl1.Visible = true;
			}
			// A full garbage collection runs after every child form closes.
			GC.Collect();
		}

		private void ValvoToMainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// The reader port is closed before the exit question, so this runs even when the
				// user then cancels; _RFIDPortIsOpen is not changed here.
				Classes.Global.RFT_230.MF_ExitComm();
			}
			catch { }

			e.Cancel = false;
			// When AskQuestionForExit is false, closing goes ahead with none of the prompts below.
			if(AskQuestionForExit)
			{
				// The default button is No (Button2); answering No cancels the close and skips
				// every later step.
				if(MyMessageBox.Show("از برنامه خارج میشوید؟", "خروج",
					MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.No)
				{
					e.Cancel = true;
					return;
				}

				CloseAllForms();
				// If any tab survives CloseAllForms, the close is cancelled. Otherwise the
				// end-of-day sales SMS is sent when the settings enable sending on close and the
				// cellphone list is not empty.
				if(PosuiPanelManager1.MdiTabGroups.Length > 0)
				{
					e.Cancel = true;
				}
				else if(Classes.SMS.SendSpecialSMSSettingsClass.SendInClosing && Classes.SMS.SendSpecialSMSSettingsClass.TimeCellphones != string.Empty)
				{
					Classes.SMS.SpecialSMSSentClass.SendTotalSaleSMSInTime();
				}

				// The backup prompt appears only for users who hold insert permission on Backup;
				// the false argument is passed to the permission check. The backup runs only on
				// Yes, and the default button is No.
				if(CheckUserPermission.CheckPermission(ClassesNameEnum.Backup, UserAllowsEnum.AllowInsert, "تهیه نسخه پشتیبانی از بانک اطلاعاتی", false) &&
					MyMessageBox.Show("آیا مایل به تهیه نسخه پشتیبان از بانک اطلاعاتی هستید؟ " + Environment.NewLine
					+ " (در صورتی که اطلاعات خراب شده اند و نیاز به بازیابی دارند این عملیات را انجام ندهید)", "تهیه نسخه پشتیبان",
					MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.Yes)
				{
					DataBaseClass.GetAutoBackup2();
				}

				// Personnel logout is offered only when the AskExitPersonel setting is on, the
				// user may record personnel entry and exit, and at least one personnel member is
				// logged in. On Yes, each of them is logged out by PersonnelID.
				if(GlobalSettingsClass.AskExitPersonel && CheckUserPermission.CheckPermission(ClassesNameEnum.PersonnelInOut, UserAllowsEnum.AllowInsert, "ثبت ورود و خروج پرسنل", false))
				{
					DataTable dt = PersonnelInOutClass.GetAllLoginPersonnel(false);
					if(dt != null && dt.Rows.Count > 0 &&
						MyMessageBox.Show("آیا مایل به ثبت خروج پرسنل میباشید؟ ", "ثبت خروج پرسنل",
						MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.Yes)
					{
						for(int i = 0; i < dt.Rows.Count; i++)
						{
							PersonnelInOutClass.PersonnelLogout((Guid)dt.Rows[i][PersonnelClass.Fields.PersonnelID.ToString()]);
						}
					}
				}
			}
		}

		private void ValvoToMainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// These events are static, so each handler is removed here; otherwise the publishers
			// would keep references to this closed form, for example across a re-login. The
			// return-without-invoice event is wired to the same SaleReturnDocForm_ReturnSaleDoc
			// handler.
			SaleReturnDocForm.ReturnSaleDoc -= new ReturnSaleDocEventHandler(SaleReturnDocForm_ReturnSaleDoc);
			SaleReturnWithoutInvoiceForm.ReturnSaleDocWitoutInvoiceEventHandler -= new ReturnSaleDocWitoutInvoiceEventHandler(SaleReturnDocForm_ReturnSaleDoc);
			MyMessageBoxForm.MyMessageBoxOpen_MainForm -= new MyMessageBoxOpenEventHandler(MyMessageBoxForm_MyMessageBoxOpen_MainForm);
			MyMessageBoxForm.MyMessageBoxClosed_MainForm -= new MyMessageBoxClosedEventHandler(MyMessageBoxForm_MyMessageBoxClosed_MainForm);
		}

		private void ValvoToMainForm_Activated(object sender, EventArgs e)
		{
			// Each time the form is activated it is brought to the front of the z-order.
			this.BringToFront();
			Activate();
		}

		#region HandleTMR

		private void tmrCustomerRFID_Tick(object sender, EventArgs e)
		{
			try
			{
				// The port is opened lazily on the first tick and _RFIDPortIsOpen keeps it from
				// being reopened. A nonzero result from MF_InitComm stops the timer, shows an
				// error, sets CustomerRFIDActive to false so the reader stays off until it is
				// turned on again in settings, and closes the port.
				if(!_RFIDPortIsOpen)
				{
					int initResult = Classes.Global.RFT_230.MF_InitComm(GlobalSettingsClass.RFIDPort, 9600);
					if(initResult != 0)
					{
						tmrCustomerRFID.Stop();
						MyMessageBox.Show("در خواندن پورت دستگاه مشکلی رخ داده است و سیستم دستگاه را به صورت خودکار غیر فعال خواهد کرد، لطفا بعد از رفع ایراد دستگاه را در قسمت تنظیمات کلی دوباره فعال نمایید", "خطا", MyMessageBoxIcon.Error);
						GlobalSettingsClass.CustomerRFIDActive = false;
						Classes.Global.RFT_230.MF_ExitComm();
						return;
					}
					_RFIDPortIsOpen = true;
				}
			}
			catch(Exception ex)
			{
				// An exception while opening is only logged; the read attempt below still runs on
				// the same tick.
				LogExceptions.LogThis("MainForm", "tmrCustomerRFID_Tick", ex, true);
			}

			// Card read sequence: Request, Anticoll (which fills the 4-byte CardSnr), Select,
			// LoadKey, Authentication, then Read of 16 bytes. Each call must return 0 before the
			// next one runs; any other result ends the attempt silently until the next tick. The
			// pauses of 20 and 40 ms between steps block the thread running this tick.
			try
			{
				// Each buffer is passed to the reader calls by ref to its first element, with
				// fixed sizes of 2, 4, 6 and 16 bytes.
				byte[] CardType = new byte[2];
				int requestResult = Classes.Global.RFT_230.MF_Request(0, 0, ref CardType[0]);
				if(requestResult == 0)
				{
					byte[] CardSnr = new byte[4];
					if(Classes.Global.RFT_230.MF_Anticoll(0, ref CardSnr[0]) == 0)
					{
						Thread.Sleep(20);
						if(Classes.Global.RFT_230.MF_Select(0, ref CardSnr[0]) == 0)
						{
							byte[] Secret_Key_Or_Block = new byte[6] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
							if(Classes.Global.RFT_230.MF_LoadKey(0, ref Secret_Key_Or_Block[0]) == 0)
							{
								Thread.Sleep(40);
								if(Classes.Global.RFT_230.MF_Authentication(0, 0, 1, ref CardSnr[0]) == 0)
								{
									Thread.Sleep(40);
									byte[] ReadData = new byte[16];
									if(Classes.Global.RFT_230.MF_Read(0, 1, 1, ref ReadData[0]) == 0)
									{
										// The 16 bytes are decoded as UTF-8, and zero bytes become
										// NUL characters that still count toward the length. Only
										// strings longer than 8 characters are used, cut to their
										// first 8: "1234567890ABCDEF" yields "12345678", while a
										// string of 8 or fewer characters is ignored.
										string serial = System.Text.Encoding.UTF8.GetString(ReadData, 0, 16);
										if(serial.Length > 8)
										{
											serial = serial.Substring(0, 8);
											try
											{
												// The serial is pasted into the textbox recorded in
												// ValvoToUtilityClass.SelectedTextBox, followed by
												// an Enter keystroke sent through SendKeys; nothing
												// happens when no textbox is recorded.
												if(ValvoToUtilityClass.SelectedTextBox != null)
												{
													ValvoToUtilityClass.SelectedTextBox.Paste(serial);
													SendKeys.Send("{Enter}");
												}
											}
											catch
											{

											}
										}
									}
								}
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				LogExceptions.LogThis("MainForm", "tmrCustomerRFID_Tick_2", ex, true);
			}
		}

		private void lblTotalGetPay_Click(object sender, EventArgs e)
		{
			RefreshTotalGetPay();
		}

		void BranchClass_BankAmountChanged()
		{
			RefreshTotalGetPay();
		}

		private void lblTotalSale_Click(object sender, EventArgs e)
		{
			RefreshTotalSale();
		}

		/// <summary>
		/// Sends the sales SMS at most once a day, at or after the configured Hour:Minute. With
		/// 18:30 configured: at 18:29 the hour test passes but 29 &lt; 30 and the hour is not
		/// greater, so nothing happens; at 18:30 it sends; and at 19:05 it sends because 19 &gt; 18
		/// even though 5 &lt; 30.
		/// </summary>
		private void tmrSendCashAmountSMS_Tick(object sender, EventArgs e)
		{
			try
			{
				if(ValvoTo.Classes.SMS.SendSpecialSMSSettingsClass.SendInTime)
				{
					string tmpTime = DateTime.Now.ToString("HH:mm");
					// Hour and minute are read back from the "HH:mm" text, at positions 0–1 and
					// 3–4.
					int tmpHour = Convert.ToInt32(tmpTime.Substring(0, 2));
					int tmpMinute = Convert.ToInt32(tmpTime.Substring(3, 2));

					// Both sides of this comparison use the same "yyyy/MM/dd" format under the
					// current culture, so the stored date matches only while the culture stays the
					// same.
					if(DateTime.Now.ToString("yyyy/MM/dd") != Settings.Default.LastSendCashAmountDate &&
						tmpHour >= Classes.SMS.SendSpecialSMSSettingsClass.Hour &&
						(tmpMinute >= Classes.SMS.SendSpecialSMSSettingsClass.Minute || tmpHour > Classes.SMS.SendSpecialSMSSettingsClass.Hour))
					{
						// The date is saved and the timer stopped before sending, so a send that
						// fails is not retried by this timer that day.
						Settings.Default.LastSendCashAmountDate = DateTime.Now.ToString("yyyy/MM/dd");
						Settings.Default.Save();

						tmrSendCashAmountSMS.Stop();
						ValvoTo.Classes.SMS.SpecialSMSSentClass.SendTotalSaleSMSInTime();
					}
				}
				else
				{
					// When in-time sending is off, the timer stops at its first tick.
					tmrSendCashAmountSMS.Stop();
				}
			}
			catch(Exception ex)
			{
				LogExceptions.LogThis("MainForm", "tmrSendCashAmountSMS", ex, true);
			}
		}

		#endregion

		private void AllTSM_DropDownOpened(object sender, EventArgs e)
		{
			ValvoToUtilityClass.PlaySound(ValvoTo.Properties.Resources.OpenMenu);
		}

		private void tsmLogout_Click(object sender, EventArgs e)
		{
			// Only ReLogin is set, so the exit question and the closing prompts still appear.
			ReLogin = true;
			this.Close();
		}

		#region Goods

		private void tsmGoodGroupManager_Click(object sender, EventArgs e)
		{
			// The goods group tree manages the groups itself (new, rename, delete, move).
			var goodGroups = new UserControls.Engin.GoodGroupsUserControl(ValvoToUtilityClass.CurrentUserIsAdmin ? BaseObjects.BaseGoodsGroup : BaseObjects.GoodsGroup);
			ShowForms(new ShowUserControlForm(goodGroups, "مدیریت گروه کالاها"), false);
		}

		private void tsmGoodManager_Click(object sender, EventArgs e)
		{
			ManageGoodsForm frmManageGoods = ManageGoodsForm.Constructor();
			ShowForms(frmManageGoods, false);
		}

		private void tsmSearchGood_Click(object sender, EventArgs e)
		{
			SearchGoodForm frmSearchGood = new SearchGoodForm(false);
			ShowForms(frmSearchGood, false);
		}

		#endregion

		#region Users & Alerts

		private void tsmUsersManager_Click(object sender, EventArgs e)
		{
			ManageUsersForm frmManageUser = ManageUsersForm.Constructor();
			ShowForms(frmManageUser, false);
		}

		private void tsmUserGroupsAndPermission_Click(object sender, EventArgs e)
		{
			ManageUserGroupsAndPermissionForm frmManageUserGroup = ManageUserGroupsAndPermissionForm.Constructor();
			ShowForms(frmManageUserGroup, false);
		}

		#endregion

		#region Store

		private void tsmStores_Click(object sender, EventArgs e)
		{
			ManageStoresForm frmManageStoresForm = ManageStoresForm.Constructor();
			ShowForms(frmManageStoresForm, false);
		}

		private void tsmStoreToStore_Click(object sender, EventArgs e)
		{
			StoreToStoreForm frm = StoreToStoreForm.Constructor();
			ShowForms(frm, false);
		}

		#endregion

		#region Buy

		private void tsmBuy_Click(object sender, EventArgs e)
		{
			// The three BuyForm flags select the mode: (false, true, false) here and on the
			// dashboard, and (true, false, false) for a buy order.
			var frmBuy = new BuyForm(false, true, false);
			ShowForms(frmBuy, false);
		}

		private void tsmBuyOrder_Click(object sender, EventArgs e)
		{
			var frmBuy = new BuyForm(true, false, false);
			ShowForms(frmBuy, false);
		}

		private void tsmShowBuyOrders_Click(object sender, EventArgs e)
		{
			// The Constructor argument selects orders (true) or invoices (false);
			// tsmShowBuyInvoices_Click and the sale list handlers use the same convention.
			ShowBuyForm frm = ShowBuyForm.Constructor(true);
			ShowForms(frm, false);
		}

		private void tsmBuyReturn_Click(object sender, EventArgs e)
		{
			BuyReturnDocForm frm = BuyReturnDocForm.Constructor();
			ShowForms(frm, false);
		}

		#endregion

		private void tsmGlobalSettings_Click(object sender, EventArgs e)
		{
			GlobalSettingsForm frm = new GlobalSettingsForm();
			// The code after ShowForms picks up any changed settings: it refreshes the three
			// totals, starts or stops tmrCustomerRFID to match CustomerRFIDActive, and calls
			// SetLabels.
			ShowForms(frm, true);

			RefreshCashAccount();
			RefreshTotalSale();
			RefreshTotalGetPay();

			this.tmrCustomerRFID.Enabled = GlobalSettingsClass.CustomerRFIDActive;
			if(GlobalSettingsClass.CustomerRFIDActive)
			{
				tmrCustomerRFID.Start();
			}
			else
			{
				tmrCustomerRFID.Stop();
			}
			SetLabels();
		}

		#region Cash

		private void tsmManageCashs_Click(object sender, EventArgs e)
		{
			var frmCash = ValvoTo.Forms.Cash.ManageCashForm.Constructor();
			// The ResetApplication subscription lets the cash form close the whole application and
			// return to login.
			frmCash.ResetApplication += new ResetApplicationEventHandler(manageCashForm_ResetApplication);
			ShowForms(frmCash, false);
		}

		void manageCashForm_ResetApplication()
		{
			// The flags are set before CloseAllForms and Close so that the closing handler skips
			// the exit question; ToolbarUserControl.ForceExit is set as well.
			AskQuestionForExit = false;
			ReLogin = true;
			ToolbarUserControl.ForceExit = true;
			CloseAllForms();
			Close();
		}

		private void tsmDeliverCash_Click(object sender, EventArgs e)
		{
			// Delivering cash requires that no tabs are open. If some are, the user is asked
			// (default Yes) and the tabs are closed; No aborts.
			if(this.PosuiPanelManager1.MdiTabGroups.Length > 0)
			{
				if(MyMessageBox.Show("برای انجام این عملیات باید تمامی فرم های باز بسته شوند، آیا مایل به ادامه عملیات هستید؟", "هشدار"
					, MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button1, MyMessageBoxIcon.Question) == DialogResult.No)
					return;

				this.CloseAllForms();
			}
			// The tab count is read again, so if a form stayed open after CloseAllForms the
			// deliver form is not shown.
			if(this.PosuiPanelManager1.MdiTabGroups.Length == 0)
			{
				DeliverCashForm frm = new DeliverCashForm();
				ShowForms(frm, true);
			}
		}

		#endregion

		private void tsmEditMoreUsageGoods_Click(object sender, EventArgs e)
		{
			ManageMoreUsageGoods frm = ManageMoreUsageGoods.Constructor();
			ShowForms(frm, false);
		}

		#region Sale

		/// <summary>
		/// GoToSale's third flag selects quick sale and its fourth selects scale sale; both are
		/// false for a normal sale.
		/// </summary>
		private void tsmSale_Click(object sender, EventArgs e)
		{
			GoToSale(String.Empty, Guid.Empty, false, false);
		}

		private void tsmQuickSale_Click(object sender, EventArgs e)
		{
			GoToSale(String.Empty, Guid.Empty, true, false);
		}

		private void tsmPoseScaleSale_Click(object sender, EventArgs e)
		{
			GoToSale(String.Empty, Guid.Empty, false, true);
		}

		private void tsmSaleOrder_Click(object sender, EventArgs e)
		{
			// A sale order is a SaleUserControl built with true as its first argument and wrapped
			// by SaleOrderConstructor.
			var frm = ShowUserControlForm.SaleOrderConstructor(new SaleUserControl(true, false, Guid.Empty, string.Empty), "سفارش فروش");
			ShowForms(frm, false);
		}

		private void tsmSaleReturn_Click(object sender, EventArgs e)
		{
			SaleReturnDocForm frm = SaleReturnDocForm.Constructor();
			ShowForms(frm, false);
		}

		private void tsmShowSaleOrders_Click(object sender, EventArgs e)
		{
			ShowSaleForm frm = ShowSaleForm.Constructor(true);
			ShowForms(frm, false);
		}

		private void tsmShowSaleInvoice_Click(object sender, EventArgs e)
		{
			ShowSaleForm frmDoc = ShowSaleForm.Constructor(false);

			ShowForms(frmDoc, false);
		}

		private void tsmReturnSaleWithoutInvoice_Click(object sender, EventArgs e)
		{
			// The return form opens only after this warning is confirmed with Yes.
			if(MyMessageBox.Show(@"در صورت استفاده از این گزینه موارد زیر به درستی محاسبه نخواهند شد: " + Environment.NewLine + Environment.NewLine
				+ @"- برگرداندن پورسانت پرسنل" + Environment.NewLine
				+ @"- برگرداندن اعتبار و مانده حساب پیک" + Environment.NewLine
				+ @"- محاسبه فروش روزانه نسبت به فاکتورهای فروش" + Environment.NewLine
				+ @"- محاسبه سود و زیان فاکتورهای فروش" + Environment.NewLine + Environment.NewLine +
				@"لذا در صورتی که فاکتور کالای مرجوع شده از طریق همین نرم افزار ثبت شده است جهت مرجوع کردن از گزینه مرجوعی از فروش استفاده نمایید."
				+ Environment.NewLine + Environment.NewLine + "آیا مایل به ادامه میباشید؟",
				"اخطار مرجوع کردن کالای بدون فاکتور", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Warning, true) == DialogResult.No)
				return;

			SaleReturnWithoutInvoiceForm frmDoc = SaleReturnWithoutInvoiceForm.Constructor();
			ShowForms(frmDoc, false);
		}

		#endregion

		private void tsmCustomerGroups_Click(object sender, EventArgs e)
		{
			ManageCustomerGroupsForm frmManageCustomerGroup = ManageCustomerGroupsForm.Constructor();
			ShowForms(frmManageCustomerGroup, false);
		}

		private void tsmManageCustomers_Click(object sender, EventArgs e)
		{
			ManageCustomersForm frm = ManageCustomersForm.Constructor();
			ShowForms(frm, false);
		}

		#region Courier

		private void tsmCourier_Click(object sender, EventArgs e)
		{
			Forms.Courier.ManageCourierForm frm = Forms.Courier.ManageCourierForm.Constructor();
			ShowForms(frm, false);
		}

		private void tsmCourierDeliverDoc_Click(object sender, EventArgs e)
		{
			// Delivery to a courier uses SelectCourierUserControl inside a generic host form,
			// passed to ShowForms with true.
			ShowUserControlForm frm = new ShowUserControlForm(new SelectCourierUserControl(), "تحویل فاکتور");//نمایش فرم تحویل به پیک
			ShowForms(frm, true);
		}

		private void tsmPayToCourier_Click(object sender, EventArgs e)
		{
			Forms.Courier.PayToCourierForm frm = Forms.Courier.PayToCourierForm.Constructor();
			ShowForms(frm, false);
		}

		#endregion

		private void tsmBankManage_Click(object sender, EventArgs e)
		{
			ValvoTo.Forms.Bank_Branch_Cheque.ManageBranchsForm frm = ValvoTo.Forms.Bank_Branch_Cheque.ManageBranchsForm.Constructor();
			ShowForms(frm, false);
		}

		private void tsmAlarm_Click(object sender, EventArgs e)
		{
			// The toggle reads the current Checked value. With Checked true, the panel gets Closed
			// and AutoHide set to true and the item is unchecked; with Checked false, both are set
			// to false and the item is checked. _bRaiseEvent is cleared during these changes so
			// pnlAlarm_VisibleChanged does not interfere.
			_bRaiseEvent = false;
			this.pnlAlarm.Closed = tsmAlarm.Checked;
			this.pnlAlarm.AutoHide = tsmAlarm.Checked;
			tsmAlarm.Checked = !tsmAlarm.Checked;
			_bRaiseEvent = true;
		}

		private void tsmGet_PayDocs_Click(object sender, EventArgs e)
		{
			Pay_Get_DocsForm frm = new Pay_Get_DocsForm();
			ShowForms(frm, false);
		}

		private void tsmOutlay_Click(object sender, EventArgs e)
		{
			OutlayDocForm frm = OutlayDocForm.Constructor();
			ShowForms(frm, false);
		}

		private void tsmMoeins_Click(object sender, EventArgs e)
		{
			ShowMoeinForm frm = new ShowMoeinForm();
			ShowForms(frm, false);
		}

		#region Report

		private void tsmTransferMoney_Click(object sender, EventArgs e)
		{
			ValvoTo.Forms.TransferMoney.TransferMoneyForm frm = ValvoTo.Forms.TransferMoney.TransferMoneyForm.Constructor();
			ShowForms(frm, false);
		}

		#endregion

		private void tsmShowBuyInvoices_Click(object sender, EventArgs e)
		{
			ShowBuyForm frm = ShowBuyForm.Constructor(false);
			ShowForms(frm, false);
		}

		private void tsmClosedCashDocs_Click(object sender, EventArgs e)
		{
			ShowClosedCashDocsForm frm = ShowClosedCashDocsForm.Constructor();
			ShowForms(frm, false);
		}

		private void tsmManageSuppliers_Click(object sender, EventArgs e)
		{
			Forms.CS.ManageSupplierForm frm = Forms.CS.ManageSupplierForm.Constructor();
			ShowForms(frm, false);
		}

		#region آیتم های جدول تخفیف

		private void tsmDiscountTableOfCustomerGroup_Click(object sender, EventArgs e)
		{
			DiscountTableOfCustomerGroupForm frm = DiscountTableOfCustomerGroupForm.Constructor();
			ShowForms(frm, false);
		}

		private void tsmDiscountTableOfGoodGroup_Click(object sender, EventArgs e)
		{
			DiscountTableOfGoodGroupForm frm = DiscountTableOfGoodGroupForm.Constructor();
			ShowForms(frm, false);
		}

		private void tsmDiscountTableOfSaleInvoice_Click(object sender, EventArgs e)
		{
			DiscountTableOfSaleInvoiceForm frm = DiscountTableOfSaleInvoiceForm.Constructor();
			ShowForms(frm, false);
		}

		#endregion

		private void tsmSalesSettings_Click(object sender, EventArgs e)
		{
			SaleSettingsForm frm = new SaleSettingsForm();
			ShowForms(frm, true);
		}

		private void tsmTransferToWasteStore_Click(object sender, EventArgs e)
		{
			StoreToWasteForm frm = StoreToWasteForm.Constructor();
			ShowForms(frm, false);
		}

		#region Stock_Taking

		private void tsmStokTaking_Click(object sender, EventArgs e)
		{
			ValvoTo.Forms.StokTaking.StokTakingForm frm = ValvoTo.Forms.StokTaking.StokTakingForm.Constructor();
			ShowForms(frm, false);
		}


		#endregion

		#region Users

		private void tsmMyPermissions_Click(object sender, EventArgs e)
		{
			MyPermissionsForm frm = new MyPermissionsForm();
			// The user's own permissions form is shown through ShowForms with true, like the
			// settings forms.
			ShowForms(frm, true);
		}

		#endregion

	}
}
