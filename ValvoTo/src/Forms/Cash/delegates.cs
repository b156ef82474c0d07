/*
 * Defines a parameterless callback that signals a request to reset the application.
 */
namespace ValvoTo.Forms.Cash
{
    public delegate void ResetApplicationEventHandler();
}
