/*
 * Holds one button's display values, group flag and callback, whose type is the ButtonEvent
 * declared by ShowMoreUsageGoodsUserControl. The constructor assigns each argument to the matching
 * property without checks, so null values pass through unchanged, and every property stays
 * publicly settable afterwards.
 */
using ValvoTo.Forms.Sale;
using System.Windows.Forms;

namespace ValvoTo.UserControls.Sale
{
    class ButtonInfo
    {
        public object Tag { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public string Tree { get; set; }
        public bool IsGroup { get; set; }
        public string ImageString { get; set; }
        public ShowMoreUsageGoodsUserControl.ButtonEvent ButtonEvent { get; set; }
        public ButtonInfo(object tag, string name, string text, string tree, bool isGroup, string imageString, ShowMoreUsageGoodsUserControl.ButtonEvent buttonEvent) : base()
        {
            this.Tag = tag;
            this.Name = name;
            this.Text = text;
            this.Tree = tree;
            this.IsGroup = isGroup;
            this.ImageString = imageString;
            this.ButtonEvent = buttonEvent;
        }
    }
}
