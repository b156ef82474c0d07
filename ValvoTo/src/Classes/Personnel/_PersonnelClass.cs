/*
 * Defines a parameterless callback that signals a personnel in or out event.
 */
namespace ValvoTo.Classes.Personnel
{
    public delegate void PersonnelInOutEventHandler();
}
