namespace ELROLIA_Models.Global
{
    /// <summary>
    /// Holds a product id and name; IBooksRepository.GetProductList returns these.
    /// </summary>
    public class ProductModel
    {
        public int Product_Id { get; set; }
        public string Product_Name { get; set; }
    }
}
