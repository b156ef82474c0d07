/// <summary>
/// Carries a good's ID, name, code and purchase price, all as strings.
/// </summary>
public class GoodDto
{
    public string ID { get; set; }
    public string Name { get; set; }
    public string Code { get; set; }
    public string PurchasePrice { get; set; }
}
