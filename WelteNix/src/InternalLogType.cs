/*
 * Defines two log categories; Commands takes the implicit value 1.
 */
namespace WelteNix
{
    public enum InternalLogType : int
    {
        Normal = 0,
        Commands
    }
}
