/*
 * Handler signature taking the raising object and a ConnectionArgs payload, returning nothing.
 */
namespace RalnoTo.UserControls
{
	public delegate void OnConnectionChanged(object sender, ConnectionArgs arg);
}
