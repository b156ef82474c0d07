/*
 * Defines a parameterless list-change callback that is distinct from System.ComponentModel's
 * delegate of the same name.
 */
namespace ValvoTo.Forms.Engin {
   
    public delegate void ListChangedEventHandler();
}
