namespace ShipFitterModels
{
	/// <summary>
	/// IShipFitterFrontEnd describes an interface that is implemented by the front end.
	/// </summary>
	public interface IShipFitterFrontEnd
	{
		/// <summary>
		/// Takes no data, so implementations must read the current state themselves.
		/// </summary>
		void UpdateFrontEnd();
	}
}
