/*
 * Declares callback signatures that hand a WelteNix_Device to the receiver together with sale
 * records, an invoice, a progress value, an exception, text or a user. It also declares small
 * int-backed enums for record, invoice event, PLU, user, sale and invoice kinds.
 */
using System;
using System.Collections.Generic;

namespace WelteNix
{
    public delegate void WelteNix_DeviceChanged(WelteNix_Device device);
    public delegate void WelteNix_Purchace(WelteNix_Device device, List<SaleRecord> records);
    public delegate void WelteNix_InvoiceRecieved(WelteNix_Device device, Invoice invoice);
    /// <summary>
    /// The int value arrives together with the command it belongs to.
    /// </summary>
    public delegate void WelteNix_Progress(WelteNix_Device device, WelteNixDeviceCommand com, int val);

    public delegate void WelteNix_DeviceError(WelteNix_Device device, Exception ex);
    public delegate void WelteNix_DeviceUpdate(WelteNix_Device device, string p);

    public delegate void WelteNix_Log(WelteNix_Device device, Exception ex);
    public delegate void WelteNix_AnyDataRecieve(string Data);

    public delegate void WelteNix_UserTransaction(WelteNix_Device device, DeviceUser user);


    /// <summary>
    /// Explicit values pair start, item and end records for normal invoices (0 to 2) and canceled
    /// invoices (3 to 5).
    /// </summary>
    public enum RecordType : int
    {
        NormalItem=0,
        NormalInvoiceStart=1,
        NormalInvoiceEnd=2,
        CanceledInvoiceStart=3,
        CanceledItem=4,
        CanceledInvoiceEnd=5

    }

    public enum InvoiceEventMode : int
    {
        PerItem=0,
        PerInvoice=1
    }

    public enum PLUType : int
    {
        Weight=0,
        Quantity=1
    }


    /// <summary>
    /// AdminUser is 0, so User1 through User9 map directly to 1 through 9.
    /// </summary>
    public enum UserType : int
    {
        AdminUser,
        User1,
        User2,
        User3,
        User4,
        User5,
        User6,
        User7,
        User8,
        User9
    }
    public enum SaleType : int
    {
        F,
        A
    }

    public enum InvoiceType : int
    {
        SaleInvoice,
        CancelInvoice
    }
}
