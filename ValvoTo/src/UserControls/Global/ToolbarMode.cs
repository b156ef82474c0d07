namespace ValvoTo.UserControls.Global
{
    /// <summary>
    /// The toolbar's modes under the name the designer files give them
    /// (ValvoTo.UserControls.Global.ToolbarMode.X); each is the ValvoTo.ToolbarMode value that the
    /// toolbar's Mode holds, so both names mean the same modes.
    /// </summary>
    public static class ToolbarMode
    {
        public const ValvoTo.ToolbarMode None = ValvoTo.ToolbarMode.None, New = ValvoTo.ToolbarMode.New, Edit = ValvoTo.ToolbarMode.Edit,
            Cancel = ValvoTo.ToolbarMode.Cancel, Delete = ValvoTo.ToolbarMode.Delete, Saved = ValvoTo.ToolbarMode.Saved,
            SavedAndPrint = ValvoTo.ToolbarMode.SavedAndPrint, Print = ValvoTo.ToolbarMode.Print, Canceled = ValvoTo.ToolbarMode.Canceled;
    }
}
