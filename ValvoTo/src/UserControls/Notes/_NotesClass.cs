/*
 * Defines a note-click callback that passes both the note's Guid and the user's Guid.
 */
using System;
using System.Windows.Forms;

using System.Runtime.Remoting.Messaging;


namespace ValvoTo.UserControls.Notes
{
    public delegate void NoteClickEventHandler(Guid noteID, Guid userID);
}
