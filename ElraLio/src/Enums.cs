/*
 * Lists the commands SendKey can send and the resolutions SetResolation can select on the scale.
 */
namespace ElraLio
{
    public enum KeyType
    {
        Tare,
        Zero,
        CalibrInfo,
        VersionInfo,
        Calibration,
        Capacity,
        Set,
        SetZeroTare
    }

    public enum Resolation
    {
        TenGrams,       //10g
        FiveGrams,      //5g
        TowGrams        //2g
    }
}
