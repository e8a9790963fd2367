/*
 * Groups a list of BooksDetailsModel entries under one order type id.
 */
using System.Collections.Generic;
using ELROLIA_Models.Oms;

namespace ELROLIA_Models.ViewModels
{
    public class BooksViewModel
    {
        public List<BooksDetailsModel> BooksDetails { get; set; }
        public int Order_Type_Id { get; set; }
    }
}
