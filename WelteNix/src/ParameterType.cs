/*
 * Numbers the device parameters and the two work modes as int-backed enums. ParameterType counts
 * upward from StoreName at 1, so each member's value is its position in the list.
 */
using System;

namespace WelteNix
{
    /// <summary>
    /// Only the first value is explicit, so inserting or reordering a member shifts every later
    /// number; as listed, DateTime is 21 and FlagManualSale is 76.
    /// </summary>
    public enum ParameterType : int
    {
        StoreName = 1,
        StoreAddress,
        StoreTel,
        ScaleNo,
        End_Message1,
        End_Message2,
        Line_Setting,
        Line_Barcode,
        Total_Barcode,
        Network_Type,
        Local_Port,
        ScreenSaver,
        RoundingActivation,
        RoundingAmount,
        RoundingType,
        PluFields,
        TaxActivation,
        TaxPercent,
        DiscountActivation,
        DiscountPercent,
        DateTime,
        DeviceName,
        IP,
        ServerIP,
        Gateway,
        Subnet,
        ServerPort,
        SerialDeviceType,
        LabelSize,
        LabelMode,
        LabelOptions,
        LabelFont,
        BoothNo,
        ScaleLock,
        DiscountType,
        StableSale,
        ZeroReturnSale,
        DirectSale,
        CtrlCancel,
        PriceChange,
        WorkMode,
        BoothName,
        ResetInvoiceNumber,
        FirmwareVersion,
        FirmwareSize,
        LastSuccesfulUpdatePage,
        BuzzerActivation,
        Currency,
        SerialBaudrate,
        AdminPassword,
        /// <summary>
        /// UserPassword1 through UserPassword9 take 51 to 59, directly after AdminPassword at 50.
        /// </summary>
        UserPassword1,
        UserPassword2,
        UserPassword3,
        UserPassword4,
        UserPassword5,
        UserPassword6,
        UserPassword7,
        UserPassword8,
        UserPassword9,
        AdminName,
        /// <summary>
        /// Username1 through Username9 take 61 to 69, following AdminName at 60.
        /// </summary>
        Username1,
        Username2,
        Username3,
        Username4,
        Username5,
        Username6,
        Username7,
        Username8,
        Username9,
        POS_Type,
        Authentication_Activation,
        PrintBoothName,
        PrintUsername,
        FlagWeightSale,
        FlagQuantitativeSale,
        FlagManualSale
    }

    /// <summary>
    /// ServerMode is 0 and ClientMode is 1, since no values are given.
    /// </summary>
    public enum WorkMode : int
    {
        ServerMode,
        ClientMode
    }
}
