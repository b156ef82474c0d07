#region namespace ValvoTo.Forms.Global
namespace ValvoTo.Forms.Global
{
}
#endregion
