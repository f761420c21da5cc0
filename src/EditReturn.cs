namespace DeleteUpdateItemsDb.Models
{
    //what the Edit form posts back
    public class EditReturn : NewAdd
    {
        public int AdvertID { get; set; }
    }
}
