namespace MyMessageBoxNamespace
{
    public delegate void MyMessageBoxOpenEventHandler();

    public delegate void MyMessageBoxClosedEventHandler();

    public enum MyMessageBoxIcon
    {
        None,
        Information,
        Info = Information,
        Notification,
        Question,
        QUESTION = Question,
        QuestionWarning,
        QuestionWithOutIcon,
        Warning,
        Warrning = Warning,
        Exclamation,
        Alert,
        Error,
        Stop,
        Hand,
        Success,
        Successfull = Success,
        OK
    }

    public enum MyMessageBoxButton
    {
        OK,
        Button_OK = OK,
        OKCancel,
        Yes,
        YesNo,
        Yes_No = YesNo,
        YesNoCancel,
        NoCancelYes,
        AutoClose
    }

    public enum MyMessageBoxDefaultButton
    {
        Button1,
        OK = Button1,
        Button2,
        Button3
    }
}
