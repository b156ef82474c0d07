/*
 * Defines a parameterless full-screen callback and a callback that passes an integer process
 * value.
 */
#region namespace ValvoTo.Forms.Global
namespace ValvoTo.Forms.Global
{
	public delegate void FullScreen();
    public delegate void ProcessOnEventHandler(int process);
}
#endregion
