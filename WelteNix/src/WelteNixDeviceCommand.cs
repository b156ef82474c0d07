namespace WelteNix
{
    /// <summary>
    /// Commands that can be sent to a weltenix device
    /// </summary>
    public enum WelteNixDeviceCommand : int
    {
        /// <summary>
        /// A Network connection request
        /// </summary>
        Connect = 1,
        /// <summary>
        /// A Network login request
        /// </summary>
        Authenticated,
        /// <summary>
        /// No Request
        /// </summary>
        Nothing,
        /// <summary>
        /// Acknowledge commend
        /// </summary>
        Acknowledge,
        /// <summary>
        /// Send a list Of PLU
        /// </summary>
        SendPLU,
        /// <summary>
        /// Recieve ready for a PLU
        /// </summary>
        PLU_Recive,
        /// <summary>
        /// Send Hotkey plu 
        /// </summary>
        SendHotkeySet,
        /// <summary>
        /// Send only One Parameters
        /// </summary>
        SetParameters,
        /// <summary>
        /// Request for settings
        /// </summary>
        SendParametes,
        /// <summary>
        /// Send a plu for update
        /// </summary>
        PLU_Update,
        /// <summary>
        /// Request for product history
        /// </summary>
        SendSaleRecord,
        /// <summary>
        /// Continuing from Connect = 1 gives SaleReturnBack 12, running up to SetUser at 17.
        /// </summary>
        SaleReturnBack,
        ShowMessage,
        SetPassword,
        SetUsername,
        GetUser,
        SetUser,
        /// <summary>
        /// Authenticate is pinned to 20, which leaves 18 and 19 unassigned. It is a separate member
        /// from Authenticated, which has the value 2.
        /// </summary>
        Authenticate = 20,
        Disconnect = 21,
        /// <summary>
        /// Device Restart
        /// </summary>
        Restart=30,
        /// <summary>
        /// The firmware upgrade values are pinned to 31 and 32 right after Restart at 30, so
        /// members added before them do not shift them.
        /// </summary>
        UpgradeFirmware = 31,
        UpgradePacket = 32,
        /// <summary>
        /// Error stays at 100, well away from the ordinary command numbers.
        /// </summary>
        Error = 100 
       
    };
}
