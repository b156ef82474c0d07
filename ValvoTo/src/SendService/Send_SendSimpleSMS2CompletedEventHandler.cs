namespace ValvoTo.SendService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    public delegate void SendSimpleSMS2CompletedEventHandler(object sender, SendSimpleSMS2CompletedEventArgs e);
}
