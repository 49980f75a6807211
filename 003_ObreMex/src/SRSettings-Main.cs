/// <summary>
/// Callback type that receives a sender and the name of a changed property as a string.
/// </summary>
public delegate void SROptionsPropertyChanged(object sender, string propertyName);
