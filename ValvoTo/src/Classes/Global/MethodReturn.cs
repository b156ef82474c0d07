/*
 * Carries the outcome of an operation. WorkProperly starts true, Message starts empty and
 * InsertedRowID starts as Guid.Empty until a caller sets them.
 */
using System;

namespace ValvoTo.Classes.Global
{
    public class MethodReturn
    {
        private bool _workProperly = true;
        public bool WorkProperly
        {
            get { return _workProperly; }
            set { _workProperly = value; }
        }

        private string _message = string.Empty;
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        private Guid _insertedRowID = Guid.Empty;

        public Guid InsertedRowID
        {
            get { return _insertedRowID; }
            set { _insertedRowID = value; }
        }
    }
}
