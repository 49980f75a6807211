/// <summary>
/// Sets a render order in layer, or restores the default one.
/// </summary>
public interface IOrderInLayerChanger {
	void SetOrderInLayer(int orderInLayer);
	void SetDefaultOrderInLayer();
}
