/// <summary>
/// Holds a product's id, title, description and price as strings, set only by the constructor and
/// read back through getters, with no way to change them afterwards.
/// </summary>
public class Product {
	#region Private Variables
	private string _id;
	private string _title = string.Empty;
	private string _description = string.Empty;
	private string _price = string.Empty;
	#endregion Private Variables
	
	#region Constructor
	public Product (string id, string title = "", string description = "", string price = "") {
		_id = id;
		// Null text fields become empty strings, so only GetId can return null, since the id is
		// stored as given.
		_title = title ?? string.Empty;
		_description = description ?? string.Empty;
		_price = price ?? string.Empty;
	}
	#endregion Constructor
	#region Getters
	public string GetId () {
		return _id;
	}

	public string GetTitle () {
		return _title;
	}

	public string GetDescription () {
		return _description;
	}

	public string GetPrice () {
		return _price;
	}
	#endregion Getters
}
